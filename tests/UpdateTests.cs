/*
 * Exercises updating against the update server process. It covers the download page's full
 * install, the message when the server has no version, and each UpdateCategory applying patches
 * through UpdateHelper.Update. It also covers a page whose work throws, a merge blocked by a
 * locked file, the gateway server type, the HTTP POST helper and choosing among client entries.
 * Tests that change the served content restore it in finally, since the fixture's content is
 * shared by the whole class.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Models;
using ELDANOR.IR.Startup.UC;
using Xunit;

namespace ELDANOR.IR.Startup.Tests
{
    public class UpdateTests : IClassFixture<UpdateServerFixture>
    {
        private readonly UpdateServerFixture server;

        public UpdateTests(UpdateServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Returns the trimmed text of a file in the install folder, or null when it is absent, so
        /// a missing file differs from an empty one.
        /// </summary>
        private static string Installed(string file)
        {
            var path = Path.Combine(UpdateHelper.copyPath, file);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }

        [Fact]
        public void DownloadPageInstallsFullPackageAndPatches()
        {
            using (new TempRoot())
            using (var ui = new Ui())
            {
                // Starting on the download page with nothing installed runs a full install;
                // waiting for UCFinish waits for the background work to end.
                var form = ui.Start(server.Url, PageType.UCUpdate, PageType.UCFinish);
                Assert.True(ui.WaitFor(() => Ui.Page(form) is UCFinish));
                Assert.Equal("plugin 2.0", Installed("Plugins/plugin.txt"));
                Assert.Equal("English", Installed("Plugins/Lang/en.txt"));
                Assert.Equal("patch 1000002", Installed("patch2.txt"));
                // obsolete.txt is gone and so is the DeleteFiles folder, so the delete list was
                // applied and then removed.
                Assert.Null(Installed("obsolete.txt"));
                Assert.False(Directory.Exists(UpdateHelper.deleteFilesPath));
                Assert.Equal("1000002", IniHelper.IniReadValue(UpdateHelper.category, "Ver", "Ver"));
                // FirstIInstall becomes 0, so later updates are not treated as first installs.
                Assert.Equal("0", IniHelper.IniReadValue("Install", "FirstIInstall", "Install"));
                Assert.Empty(ui.Messages);
                form.Close();
            }
        }

        [Fact]
        public void DownloadPageSaysWhenTheServerHasNoVersionThenGoesOn()
        {
            using (new TempRoot())
            using (var ui = new Ui())
            {
                // A served version of "0" is treated as no version at all.
                server.Write("upgrade/IRProline/ver.txt", "0");
                try
                {
                    var form = ui.Start(server.Url, PageType.UCUpdate, PageType.UCFinish);
                    // After the message the page still goes on to UCFinish, and nothing was
                    // installed.
                    Assert.True(ui.WaitFor(() => Ui.Page(form) is UCFinish && ui.Messages.Count > 0));
                    Assert.Equal(new[] { "找不到服务器版本信息" }, ui.Messages);
                    Assert.Null(Installed("readme.txt"));
                    form.Close();
                }
                finally
                {
                    server.Write("upgrade/IRProline/ver.txt", "1000002");
                }
            }
        }

        [Theory]
        [InlineData(UpdateCategory.ComPressType)]
        [InlineData(UpdateCategory.MD_SX)]
        [InlineData(UpdateCategory.AMD_SX)]
        [InlineData(UpdateCategory.MD_MX_SC)]
        public void EachUpdateCategoryInstallsThePatches(UpdateCategory updateCategory)
        {
            using (new TempRoot())
            {
                IniHelper.IniWriteValue("Server", "Url", server.Url, "Server");
                UpdateHelper.PEntity = new ProlineEntity { Category = "IRProline", UpdateCategory = updateCategory };
                // The first argument is the server's version and the second the installed one, as
                // the empty first argument below shows. With FirstIInstall not yet 0 the full
                // package and patches are installed, and an empty result means success.
                Assert.Equal("", UpdateHelper.Update("1000002", "1010001"));
                Assert.Equal("plugin 2.0", Installed("Plugins/plugin.txt"));
                Assert.Equal("patch 1000001", Installed("patch1.txt"));
                Assert.Equal("English", Installed("Plugins/Lang/en.txt"));
                // Update alone leaves the delete list file in place, empty after trimming, whereas
                // the download page test finds the DeleteFiles folder gone.
                Assert.Equal("", Installed("DeleteFiles/obsolete.txt"));

                IniHelper.IniWriteValue("Install", "FirstIInstall", "0", "Install");
                File.Delete(Path.Combine(UpdateHelper.copyPath, "patch1.txt"));
                // With FirstIInstall at 0 and 1000001 installed, only patches after 1000001 are
                // applied, so the deleted patch1.txt is not restored.
                Assert.Equal("", UpdateHelper.Update("1000002", "1000001"));
                Assert.Null(Installed("patch1.txt"));
                // An empty server version returns the no-version message instead of an empty
                // string.
                Assert.Equal("找不到服务器版本信息", UpdateHelper.Update("", "1000001"));
            }
        }

        /// <summary>
        /// Page whose background work always throws, recording which of the rollback or next
        /// actions the base page then calls.
        /// </summary>
        private class FailingPage : Master.UCUMaster
        {
            public string Step;
            protected override List<string> Executing(DoWorkEventArgs e) { throw new IOException("disk full"); }
            protected override void RollbackAction() { Step = "Rollback"; }
            protected override void NextStepAction() { Step = "Next"; }
        }

        [Fact]
        public void DownloadPageWorkThatThrowsSaysSoAndRollsBack()
        {
            using (new TempRoot())
            using (var ui = new Ui())
            using (var form = new Form())
            {
                var page = new FailingPage();
                form.Controls.Add(page);
                form.Show();
                // Showing the form starts the page's work; the loop runs until an action was
                // called and the error message appeared.
                Assert.True(ui.WaitFor(() => page.Step != null && ui.Messages.Count > 0));
                Assert.Equal("Rollback", page.Step);
                // The message shown carries the exception's text.
                Assert.Contains("disk full", ui.Messages[0]);
            }
        }

        [Fact]
        public void MergeThatCannotReplaceAFileFails()
        {
            using (new TempRoot())
            {
                IniHelper.IniWriteValue("Server", "Url", server.Url, "Server");
                UpdateHelper.PEntity = new ProlineEntity { Category = "IRProline", UpdateCategory = UpdateCategory.MD_MX_SC };
                // This full install puts patch2.txt in place so it can be locked below.
                Assert.Equal("", UpdateHelper.Update("1000002", "1010001"));
                IniHelper.IniWriteValue("Install", "FirstIInstall", "0", "Install");
                // The installed file is held open, as by the running program
                using (File.Open(Path.Combine(UpdateHelper.copyPath, "patch2.txt"), FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // With patch2.txt held open, applying the 1000002 patch cannot replace it, and
                    // Update returns an error message instead of an empty string.
                    Assert.Equal("解压异常", UpdateHelper.Update("1000002", "1000001"));
                }
            }
        }

        /// <summary>Starts the download and finish pages on a first install of the category from the gateway.</summary>
        private Master.FMain StartGateway(string category)
        {
            var form = new Master.FMain();
            // Category, server type and page list are set after the form is constructed and before
            // it is shown, the same order Ui.Start uses for pages.
            UpdateHelper.category = category;
            InstallSort.CurrentServer = ServerType.Fur;
            InstallSort.CurrentOption = new List<PageType> { PageType.UCUpdate, PageType.UCFinish };
            IniHelper.IniWriteValue("Server", "Url", server.Url, "Server");
            form.Show();
            return form;
        }

        [Fact]
        public void GatewayServerInstallsTheSameFiles()
        {
            using (new TempRoot())
            using (var ui = new Ui())
            {
                var form = StartGateway("MTProline");
                Assert.True(ui.WaitFor(() => Ui.Page(form) is UCFinish));
                // MTProline's content gives plugin 1.0 and patch1, so the expected files differ
                // from IRProline's.
                Assert.Equal("patch 1000001", Installed("patch1.txt"));
                Assert.Equal("plugin 1.0", Installed("Plugins/plugin.txt"));
                Assert.Null(Installed("obsolete.txt"));
                Assert.Equal("1000002", IniHelper.IniReadValue("MTProline", "Ver", "Ver"));
                // RecordLoad returns the gateway's change records, and the third describes the
                // 1000002 removal.
                Assert.Equal("1000002: obsolete.txt removed", UpdateNet5Helper.RecordLoad()[2].Description);
                form.Close();
            }
        }

        [Fact]
        public void GatewayWithoutVersionsSaysSoThenGoesOn()
        {
            using (new TempRoot())
            using (var ui = new Ui())
            {
                // The gateway has no versions for this category, so the message appears and the
                // page still reaches UCFinish.
                var form = StartGateway("NoSuchProline");
                Assert.True(ui.WaitFor(() => Ui.Page(form) is UCFinish && ui.Messages.Count > 0));
                Assert.Equal(new[] { "找不到服务器版本信息" }, ui.Messages);
                form.Close();
            }
        }

        [Fact]
        public void GatewayRequestWithABodyPostsIt()
        {
            int port = UpdateServerFixture.FreePort();
            using (var listener = new HttpListener())
            {
                // A local HttpListener answers one request by echoing its method, content type and
                // body, so the helper is checked without the fixture.
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                Task.Run(() =>
                {
                    var context = listener.GetContext();
                    var answer = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + context.Request.ContentType + " " + new StreamReader(context.Request.InputStream).ReadToEnd());
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });
                // A body and a content type make HttpWebRequest send a POST carrying that type and
                // body.
                Assert.Equal("POST application/json {\"type\":1}", WebHelper.HttpWebRequest($"http://127.0.0.1:{port}/", "{\"type\":1}", "", "application/json"));
            }
        }

        [Fact]
        public void ClientListGivesTheOnlyEntryOrAsksAmongSeveral()
        {
            // An empty category makes GetEntity read the served client list.
            using (new TempRoot(""))
            using (var ui = new Ui())
            {
                IniHelper.IniWriteValue("Server", "Url", server.Url, "Server");
                // The entry Ui picks when the choice dialog opens because the list has several
                // clients.
                ui.Category = "ELDANORProline4";
                Assert.Equal(new[] { PageType.UCZIP, PageType.UCUnZIP }, UpdateHelper.GetEntity(null).Pages.ToArray());
                // The chosen entry's category is stored as Program/Category.
                Assert.Equal("ELDANORProline4", IniHelper.IniReadValue("Program", "Category"));

                var list = Path.Combine(server.Content, "Resource/ProlineClient/ProlineClient.json");
                var several = File.ReadAllText(list);
                // A list with a single entry is used without asking; ServerCategory 2 is read as
                // ServerType.Fur, and the omitted UpdateCategory comes back as ComPressType.
                File.WriteAllText(list, "[{\"Category\":\"HYProline\",\"ServerCategory\":2,\"Pages\":[\"UCUpdate\"]}]");
                try
                {
                    // Clearing PEntity makes GetEntity read the list again instead of using the
                    // entry from the call above.
                    UpdateHelper.PEntity = null;
                    var entity = UpdateHelper.GetEntity(null);
                    Assert.Equal("HYProline", entity.Category);
                    Assert.Equal(ServerType.Fur, entity.ServerCategory);
                    Assert.Equal(UpdateCategory.ComPressType, entity.UpdateCategory);
                }
                finally
                {
                    // Restores the list with several entries for the class's other tests.
                    File.WriteAllText(list, several);
                }
            }
        }
    }
}

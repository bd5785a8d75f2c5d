/*
 * Checks how InstallSort chooses pages. A launch opens a page chosen from the installed version,
 * the server's version and the AutoMark flag. The next and back steps skip the location page
 * unless a custom install is chosen. The GetPage test needs the update server fixture to learn the
 * served version.
 */
using System.Collections.Generic;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.UC;
using Xunit;

namespace ELDANOR.IR.Startup.Tests
{
    public class InstallSortTests : IClassFixture<UpdateServerFixture>
    {
        private readonly UpdateServerFixture server;

        public InstallSortTests(UpdateServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void GetPagePicksInstallUpdateOrRun()
        {
            using (var root = new TempRoot())
            {
                // With nothing installed under the new root, the UMSIR option list opens on the
                // program settings page.
                InstallSort.CurrentOption = InstallSort.UMSIR;
                IniHelper.IniWriteValue("Server", "Url", server.Url, "Server");
                Assert.Equal(PageType.UCProgramSetting, InstallSort.GetPage);

                Installed.Write(root, "1000001");
                // Version 1000001 is older than the 1000002 the served content reports, so the
                // page with the update notes opens.
                Assert.Equal(PageType.UCUpdateEx, InstallSort.GetPage);
                IniHelper.IniWriteValue("Config", "AutoMark", "true");
                // AutoMark set to true goes straight to the update page, without the notes.
                Assert.Equal(PageType.UCUpdate, InstallSort.GetPage);

                IniHelper.IniWriteValue(UpdateHelper.category, "Ver", "1000002", "Ver");
                // With the recorded version equal to the server's, no update is needed and the
                // program is run.
                Assert.Equal(PageType.RunProgram, InstallSort.GetPage);
            }
        }

        [Fact]
        public void NextAndBackSkipTheLocationPageUnlessCustom()
        {
            using (new TempRoot())
            {
                InstallSort.CurrentOption = new List<PageType> { PageType.UCIntroduce, PageType.UCInstallType, PageType.UCLocation, PageType.UCUpdate, PageType.UCFinish };
                var installType = new UCInstallType();
                var custom = Ui.Find<System.Windows.Forms.RadioButton>(installType, "rBtnCustom");
                // A new install type page is not set to custom, so next passes over UCLocation to
                // UCUpdate.
                Assert.Equal(PageType.UCUpdate, InstallSort.NextPage(installType));
                custom.Checked = true;
                Assert.Equal(PageType.UCLocation, InstallSort.NextPage(installType));

                var update = new UCUpdate();
                UpdateHelper.IsCustomPath = false;
                // Back from UCUpdate follows UpdateHelper.IsCustomPath, not the radio button, and
                // returns to the location page only when it is set.
                Assert.Equal(PageType.UCInstallType, InstallSort.BackPage(update));
                UpdateHelper.IsCustomPath = true;
                Assert.Equal(PageType.UCLocation, InstallSort.BackPage(update));

                // Next from the last page of the list gives CloseProgram.
                Assert.Equal(PageType.CloseProgram, InstallSort.NextPage(new UCFinish()));
                Assert.False(InstallSort.BackIsVisible(new UCIntroduce()));
                Assert.True(InstallSort.BackIsVisible(installType));
            }
        }
    }
}

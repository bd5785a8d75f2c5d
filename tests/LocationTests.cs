/*
 * Walks a custom install through the install type and location pages against the update server. It
 * checks that an empty path is refused with a message. It checks that a chosen folder receives the
 * category's files and is recorded in the config file under the root.
 */
using System.IO;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.UC;
using Xunit;

namespace ELDANOR.IR.Startup.Tests
{
    public class LocationTests : IClassFixture<UpdateServerFixture>
    {
        private readonly UpdateServerFixture server;

        public LocationTests(UpdateServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void CustomInstallGoesIntoTheChosenFolder()
        {
            using (var root = new TempRoot())
            using (var ui = new Ui())
            {
                var form = ui.Start(server.Url, PageType.UCInstallType, PageType.UCLocation, PageType.UCUpdate, PageType.UCFinish);
                Ui.Find<RadioButton>(Ui.Page(form), "rBtnCustom").Checked = true;
                ui.Click(Ui.Page(form), "btnNextStep");
                var location = Ui.Page(form);
                Assert.IsType<UCLocation>(location);
                ui.Click(location, "btnNextStep");
                // With no path entered, next shows a message asking for an install path and the
                // location page stays.
                Assert.Equal(new[] { "请选择安装路径" }, ui.Messages);
                Assert.Same(location, Ui.Page(form));

                var chosen = Path.Combine(root.Path, "custom");
                Ui.Find<TextBox>(location, "txtPath").Text = chosen;
                ui.Click(location, "btnNextStep");
                // The chosen path is stored with a trailing slash appended.
                Assert.Equal(chosen + "/", UpdateHelper.InitCustomPath);
                Assert.True(ui.WaitFor(() => Ui.Page(form) is UCFinish));
                Assert.True(File.Exists(Path.Combine(chosen, "IRProline", "readme.txt")));
                // IsCustomPath and CustomPath go into the config file in the root's IRProline
                // folder, not in the chosen folder.
                Assert.Equal("True", IniHelper.IniReadValue(Path.Combine(root.Path, "IRProline/config"), "Program", "IsCustomPath", "ELDANORConfig"));
                Assert.Equal(chosen + "/", IniHelper.IniReadValue(Path.Combine(root.Path, "IRProline/config"), "Program", "CustomPath", "ELDANORConfig"));
                form.Close();
            }
        }
    }
}

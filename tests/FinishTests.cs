/*
 * Drives the finish page against the update server fixture. It checks that finishing closes the
 * form, starts the installed program, writes a desktop shortcut and a "-s" run entry, and records
 * the shortcut choice in the ini file. It then calls RunOperate directly with no client entry and
 * self-start off.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Models;
using ELDANOR.IR.Startup.UC;
using Microsoft.Win32;
using Xunit;

namespace ELDANOR.IR.Startup.Tests
{
    public class FinishTests : IClassFixture<UpdateServerFixture>
    {
        private readonly UpdateServerFixture server;

        public FinishTests(UpdateServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Reads the current user's Run value for IRProline; it is null when the key or the value
        /// is missing.
        /// </summary>
        private static string RunEntry()
        {
            using (var run = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
            {
                return run?.GetValue("IRProline") as string;
            }
        }

        [Fact]
        public void FinishRunsTheProgramAndMakesShortcutAndRunEntry()
        {
            using (new TempRoot())
            using (var ui = new Ui())
            {
                var desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                Installed.Client();
                // A unique shortcut name keeps the test from matching or deleting a shortcut that
                // already exists.
                UpdateHelper.PEntity = new ProlineEntity { ExeName = "ELDANOR.IR", LnkName = "Test Client " + Guid.NewGuid().ToString("N") };
                var form = ui.Start(server.Url, PageType.UCFinish);
                var page = Ui.Page(form);
                foreach (var box in new[] { "chbRun", "chbLnk", "chbSelfStart" })
                {
                    Ui.Find<CheckBox>(page, box).Checked = true;
                }
                ui.Click(page, "btnFinish");
                Assert.True(form.IsDisposed);
                // The started program writes ran.log beside itself, so the file's appearance
                // within WaitFor's limit of 10 shows that it ran.
                Assert.True(ui.WaitFor(() => File.Exists(Path.Combine(UpdateHelper.copyPath, "ran.log")), 10));
                var shortcut = Path.Combine(desktop, UpdateHelper.PEntity.LnkName + ".Lnk");
                Assert.Contains("TargetPath=", File.ReadAllText(shortcut));
                File.Delete(shortcut);
                // The self-start entry ends with the -s switch.
                Assert.EndsWith(" -s", RunEntry());
                Assert.Equal("True", IniHelper.IniReadValue("SetConfig", "DesktopShortcut"));

                // With no client entry, RunOperate falls back to the ELDANORIRStartup shortcut
                // name. With PowerOnSelfStart False, the Run entry written above is removed.
                UpdateHelper.PEntity = null;
                IniHelper.IniWriteValue("SetConfig", "PowerOnSelfStart", "False");
                FormHelper.RunOperate(typeof(UCFinish).Assembly.Location);
                shortcut = Path.Combine(desktop, "ELDANORIRStartup.Lnk");
                Assert.True(File.Exists(shortcut));
                File.Delete(shortcut);
                Assert.Null(RunEntry());
            }
        }
    }
}

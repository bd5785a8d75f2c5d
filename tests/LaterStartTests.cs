/*
 * Runs the launcher end to end for an already installed client against the update server process.
 * When the installed and served versions match, starting closes the form and runs the client,
 * which leaves ran.log in the install folder. If a process under the client's name is already
 * running, a message is shown instead. When the server reports a newer version, the notes page
 * comes first, and its next button patches, records the version and runs the client. With AutoMark
 * set, the update and run follow without the notes.
 */
using System.Diagnostics;
using System.IO;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.UC;
using Xunit;

namespace ELDANOR.IR.Startup.Tests
{
    public class LaterStartTests : IClassFixture<UpdateServerFixture>
    {
        private readonly UpdateServerFixture server;

        public LaterStartTests(UpdateServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void UpToDateStartRunsTheProgramOrSaysItIsRunning()
        {
            using (var root = new TempRoot())
            using (var ui = new Ui())
            {
                Installed.Write(root, "1000002");
                var form = ui.Start(server.Url);
                // An up-to-date start needs no page, so the form is already disposed once Start's
                // short wait ends.
                Assert.True(form.IsDisposed);
                // The client copied by Installed.Write writes ran.log when it runs; ten seconds
                // allows for the process to start.
                Assert.True(ui.WaitFor(() => File.Exists(Path.Combine(UpdateHelper.copyPath, "ran.log")), 10));

                // Mono names a managed program's process after Mono, so a native program under the
                // client's name stands for the running client here.
                var running = Path.Combine(root.Path, "ELDANOR.IR.exe");
                Process.Start("cp", $"/bin/sleep \"{running}\"").WaitForExit();
                // The argument keeps the copied sleep alive for 30 seconds, through the second
                // start below.
                Process.Start(running, "30");
                form = ui.Start(server.Url);
                Assert.True(form.IsDisposed);
                // The second start shows only the already-running message and runs nothing new.
                Assert.Equal(new[] { "程序已经在运行" }, ui.Messages);
            }
        }

        [Fact]
        public void NewVersionShowsNotesThenUpdatesThenRuns()
        {
            using (var root = new TempRoot())
            using (var ui = new Ui())
            {
                Installed.Write(root, "1000002");
                // Raising the served version to 1000003 makes the installed 1000002 outdated;
                // finally puts it back because the fixture's content is shared by the class's
                // other tests.
                server.Write("upgrade/IRProline/ver.txt", "1000003");
                try
                {
                    var form = ui.Start(server.Url);
                    var notes = Ui.Page(form);
                    Assert.IsType<UCUpdateEx>(notes);
                    Assert.Contains("1000003: next version", Ui.Find<System.Windows.Forms.Control>(notes, "rtxRemark1").Text);
                    Assert.EndsWith("1000003", notes.rtxRemark3.Text);
                    // Next on the notes page downloads and applies patch 1000003, which adds
                    // patch3.txt, records the version and closes the form.
                    ui.Click(notes, "btnNextStep");
                    Assert.True(ui.WaitFor(() => form.IsDisposed));
                    Assert.Equal("patch 1000003", File.ReadAllText(Path.Combine(UpdateHelper.copyPath, "patch3.txt")).Trim());
                    Assert.Equal("1000003", IniHelper.IniReadValue("IRProline", "Ver", "Ver"));
                    Assert.True(ui.WaitFor(() => File.Exists(Path.Combine(UpdateHelper.copyPath, "ran.log")), 10));

                    // Setting the recorded version back to 1000002 and turning AutoMark on makes
                    // the next start update again, without the notes page.
                    IniHelper.IniWriteValue("Install", "FirstIInstall", "0", "Install");
                    IniHelper.IniWriteValue("IRProline", "Ver", "1000002", "Ver");
                    IniHelper.IniWriteValue("Config", "AutoMark", "true");
                    form = ui.Start(server.Url);
                    Assert.True(ui.WaitFor(() => form.IsDisposed));
                    // The option list then holds only the update page and the run step.
                    Assert.Equal(new[] { PageType.UCUpdate, PageType.RunProgram }, InstallSort.CurrentOption.ToArray());
                    Assert.Equal("1000003", IniHelper.IniReadValue("IRProline", "Ver", "Ver"));
                }
                finally
                {
                    server.Write("upgrade/IRProline/ver.txt", "1000002");
                }
            }
        }
    }
}

/*
 * Drives the setup wizard's pages through their Windows Forms controls, found by name, against one
 * update server shared by all the tests in this class. Each test opens a fresh wizard, moves
 * between pages by clicking named buttons and sets the answer for confirmation prompts. It then
 * checks the current page, the prompt texts, the window title, and what the settings file and
 * static helpers hold afterwards.
 */
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.UC;
using Xunit;

namespace ELDANOR.IR.Startup.Tests
{
    public class WizardTests : IClassFixture<UpdateServerFixture>
    {
        /// <summary>
        /// xUnit creates one fixture for the class and passes the same instance to every test's
        /// constructor, so all tests use the same server URL.
        /// </summary>
        private readonly UpdateServerFixture server;

        public WizardTests(UpdateServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void FirstStartShowsTheSettingsPageUnderTheProgramName()
        {
            // Both helpers are disposed when the test ends, even if an assertion throws.
            using (new TempRoot())
            using (var ui = new Ui())
            {
                var form = ui.Start(server.Url);
                Assert.Equal("ELDANOR 自动化采集客户端", form.Text);
                Assert.IsType<UCProgramSetting>(Ui.Page(form));

                var close = Ui.Find<Panel>(form, "pnlClose");
                // Control.OnClick is protected and a Panel has no public click method, so it is
                // fetched by reflection and invoked to raise the close panel's Click event.
                var click = typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // A Cancel answer must leave the form open and the OK answer below must dispose
                // it; the two attempts together must produce exactly two messages.
                ui.Answer = DialogResult.Cancel;
                click.Invoke(close, new object[] { System.EventArgs.Empty });
                ui.Wait(200);
                Assert.False(form.IsDisposed);
                ui.Answer = DialogResult.OK;
                click.Invoke(close, new object[] { System.EventArgs.Empty });
                ui.Wait(200);
                Assert.True(form.IsDisposed);
                Assert.Equal(2, ui.Messages.Count);
                Assert.StartsWith("您确定要退出 ELDANOR 自动化采集客户端", ui.Messages[0]);
            }
        }

        [Fact]
        public void SettingsRefuseBadOrUnreachableAddressesAndSwitchLanguage()
        {
            using (new TempRoot())
            using (var ui = new Ui())
            {
                var form = ui.Start(server.Url);
                var page = Ui.Page(form);
                var address = Ui.Find<TextBox>(page, "txtServer");
                // The three inputs are rejected in order: a scheme without slashes, an empty box,
                // and a well-formed address on port 1. The empty box gets its own message, while
                // the other two share one.
                foreach (var text in new[] { "http:127.0.0.1", "", "127.0.0.1:1" })
                {
                    address.Text = text;
                    ui.Click(page, "BtnNextStep");
                }
                Assert.Equal(new[] { "请确保输入正确的系统访问地址", "请输入完整的系统访问地址", "请确保输入正确的系统访问地址" }, ui.Messages);

                // Checking English must retitle the form and the page remark at once, and the
                // choice is later saved as en-US.
                Ui.Find<RadioButton>(page, "RbtnEnglish").Checked = true;
                Assert.Equal("ELDANOR Automatic collection client", form.Text);
                Assert.Equal("Program environment config", page.rtxRemark2.Text);

                address.Text = server.Url.Substring("http://".Length).TrimEnd('/');
                ui.Click(page, "BtnNextStep");
                Assert.IsType<UCIntroduce>(Ui.Page(form));
                Assert.Equal(server.Url, IniHelper.IniReadValue("Server", "Url", "Server"));
                Assert.Equal("en-US", IniHelper.IniReadValue("Language", "CurrentLanguage"));
                form.Close();
            }
        }

        [Fact]
        public void BackFromTheIntroductionChoosesAClientProgram()
        {
            using (new TempRoot())
            using (var ui = new Ui())
            {
                var form = ui.Start(server.Url, PageType.UCProgramSetting, PageType.UCIntroduce);
                ui.Click(Ui.Page(form), "BtnNextStep");
                // Going back from the introduction and then pressing next with a valid address
                // must stay on the settings page until a client category is chosen.
                ui.Click(Ui.Page(form), "btnBackStep");
                Ui.Find<TextBox>(Ui.Page(form), "txtServer").Text = server.Url;
                ui.Click(Ui.Page(form), "BtnNextStep");
                Assert.Equal(new[] { "未选择客户端程序" }, ui.Messages);
                Assert.IsType<UCProgramSetting>(Ui.Page(form));

                // Once a category is set, the same click must advance. It also fixes the category,
                // the Fur server type, a four-page option list and the window title.
                ui.Category = "MTProline";
                ui.Click(Ui.Page(form), "BtnNextStep");
                Assert.IsType<UCIntroduce>(Ui.Page(form));
                Assert.Equal("MTProline", UpdateHelper.category);
                Assert.Equal(ServerType.Fur, InstallSort.CurrentServer);
                Assert.Equal(new[] { PageType.UCIntroduce, PageType.UCAgreement, PageType.UCUpdate, PageType.UCFinish }, InstallSort.CurrentOption.ToArray());
                Assert.Equal("MT采集客户端", form.Text);
                form.Close();
            }
        }

        [Fact]
        public void IntroductionShowsTheServerVersions()
        {
            using (new TempRoot())
            using (var ui = new Ui())
            {
                var form = ui.Start(server.Url, PageType.UCIntroduce);
                var page = Ui.Page(form);
                Assert.Equal("主版本：100", Ui.Find<Control>(page, "RichTextBoxEx2").Text);
                Assert.Equal("子版本：1000002", Ui.Find<Control>(page, "RichTextBoxEx1").Text);
                Assert.Contains("ELDANOR 自动化采集客户端", Ui.Find<Control>(page, "rtxRemark1").Text);
                form.Close();
            }
        }

        [Fact]
        public void AgreementCountsDownThenAcceptsAndCancelAsksFirst()
        {
            using (new TempRoot())
            using (var ui = new Ui())
            {
                // Set before the wizard opens, so the agreement text checked below is the English
                // one.
                LanguageHelper.CurrentLanguage = "en-US";
                var form = ui.Start(server.Url, PageType.UCIntroduce, PageType.UCAgreement, PageType.UCLicense);
                ui.Click(Ui.Page(form), "btnNextStep");
                var page = Ui.Page(form);
                Assert.StartsWith("End user licence agreement", Ui.Find<Control>(page, "rtxAgreement").Text);
                var accept = Ui.Find<Button>(page, "btnAccept");
                // Accept starts disabled and must become enabled within the wait; re-entering the
                // page starts this again, which is why the wait repeats below.
                Assert.False(accept.Enabled);
                Assert.True(ui.WaitFor(() => accept.Enabled, 8));

                // A Cancel answer must keep the very same page instance current.
                ui.Answer = DialogResult.Cancel;
                ui.Click(page, "btnCancel");
                Assert.Same(page, Ui.Page(form));
                ui.Click(page, "btnBackStep");
                Assert.IsType<UCIntroduce>(Ui.Page(form));
                ui.Click(Ui.Page(form), "btnNextStep");
                Assert.True(ui.WaitFor(() => Ui.Find<Button>(Ui.Page(form), "btnAccept").Enabled, 8));
                ui.Click(Ui.Page(form), "btnAccept");
                Assert.IsType<UCLicense>(Ui.Page(form));

                // With OK answered, cancelling from the agreement page closes the form.
                ui.Answer = DialogResult.OK;
                ui.Click(Ui.Page(form), "btnBackStep");
                ui.Click(Ui.Page(form), "btnCancel");
                Assert.Equal(2, ui.Messages.Count);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void LicenceRefusesWrongAndEmptyKeys()
        {
            using (new TempRoot())
            using (var ui = new Ui())
            {
                var form = ui.Start(server.Url, PageType.UCLicense, PageType.UCUpdate);
                var page = Ui.Page(form);
                // An empty key and a malformed key must each give the same failure message and
                // leave the same page current.
                foreach (var key in new[] { "", "ABCD-1234" })
                {
                    Ui.Find<TextBox>(page, "txtLicense").Text = key;
                    ui.Click(page, "btnNextStep");
                }
                Assert.Equal(new[] { "密钥验证失败，请确认", "密钥验证失败，请确认" }, ui.Messages);
                Assert.Same(page, Ui.Page(form));
                // LicenseCheck is also called directly with the Fur server type set, and an empty
                // key must still fail.
                InstallSort.CurrentServer = ServerType.Fur;
                Assert.False(UpdateHelper.LicenseCheck(""));
                form.Close();
            }
        }
    }
}

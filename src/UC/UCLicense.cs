/*
 * Provides the product-key step of a multi-page startup sequence built on UCMaster.
 * InitialLanguage registers Chinese and English strings and localizes the buttons and remarks,
 * filling {0} with UpdateHelper.ProgramName. Pressing Enter in the key box and clicking Next both
 * run the same check, and only a key that passes UpdateHelper.LicenseCheck moves on through the
 * inherited Btn_Click. Skip also calls Btn_Click, but without any check. Back goes through
 * BtnBack_Click.
 */
using ELDANOR.IR.Startup.Helpers;
using System;
using System.Windows.Forms;

namespace ELDANOR.IR.Startup.UC
{
    /// <summary>
    /// 软件许可
    /// </summary>
    public partial class UCLicense : Master.UCMaster
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public UCLicense()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        protected override void InitialLanguage()
        {
            base.InitialLanguage();

            LanguageHelper.AddLanguage("EnterPKeyCode", "输入产品密钥代码", "Enter product key code");
            LanguageHelper.AddLanguage("Skip", "跳过", "Skip");
            LanguageHelper.AddLanguage("MustEnterPKeyCodeActivate", "必须输入产品密钥代码来激活 {0}", "You must enter a product key code to activate {0}");
            LanguageHelper.AddLanguage("ProbationPeriod", "如您还未购买{0}，请点击下面的“跳过”按钮，您可以试用30天，不受限制。若您在30天到期前未激活，则软件将在演示模式下运行。", "If you have not purchased {0}, please click the \"skip\" button below. You can try it for 30 days without restriction. If you do not activate before the expiration of 30 days, the software will run in demo mode.");
            LanguageHelper.AddLanguage("EnterSoftwarePKeyCode", "输入软件的产品密钥代码", "Enter the product key code of the software");
            LanguageHelper.AddLanguage("KeyVerifyFail", "密钥验证失败，请确认", "Key verification failed, please confirm");

            btnNextStep.Text = LanguageHelper.Language("NextStep", "下一步");
            btnBackStep.Text = LanguageHelper.Language("BackStep", "上一步");
            BtnSkip.Text = LanguageHelper.Language("Skip", "跳过");
            rtxRemark2.Text = LanguageHelper.Language("EnterPKeyCode", "输入产品密钥代码");
            // The {0} placeholder takes the program name, so both languages show the actual
            // product being activated.
            rtxRemark3.Text = LanguageHelper.Language("MustEnterPKeyCodeActivate", "必须输入产品密钥代码来激活 {0}", UpdateHelper.ProgramName);
            rtxRemark1.Text = LanguageHelper.Language("ProbationPeriod", "如您还未购买{0}，请点击下面的“跳过”按钮，您可以试用30天，不受限制。若您在30天到期前未激活，则软件将在演示模式下运行。", UpdateHelper.ProgramName);
            rtxRemark.Text = LanguageHelper.Language("EnterSoftwarePKeyCode", "输入软件的产品密钥代码");
            // pbnBtn2 holds the Skip button in the designer layout, so this hides Skip by default.
            // LoadData later sets its visibility again.
            pbnBtn2.Visible = false;
        }

        /// <summary>
        /// 当前窗体加载后
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void UCLicense_Load(object sender, EventArgs e)
        {
            // Focusing and selecting all lets the user type or paste a key at once, replacing any
            // earlier text.
            txtLicense.Focus();
            txtLicense.SelectAll();
        }

        /// <summary>
        /// 按键时
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void TxtLicense_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 代码 13 为回车
            if (e.KeyChar == 13 && btnNextStep.Enabled)
            {
                // Checking Enabled first means Enter cannot run the check while the Next button is
                // disabled.
                BtnNextStep_Click(btnNextStep, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 下一步
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void BtnNextStep_Click(object sender, EventArgs e)
        {
            // Trimming means a pasted " KEY " is checked as "KEY". On failure the message is shown
            // and the page stays put, with the typed text kept.
            if (!UpdateHelper.LicenseCheck(txtLicense.Text.Trim()))
            {
                MessageHelper.ELDANORMessageBox("KeyVerifyFail", "密钥验证失败，请确认");
            }
            else
            {
                Btn_Click(this);
            }
        }

        private void BtnSkip_Click(object sender, EventArgs e)
        {
            // Skipping advances the same way as a valid key, but LicenseCheck is never called.
            Btn_Click(this);
        }

        private void btnBackStep_Click(object sender, EventArgs e)
        {
            BtnBack_Click(this);
        }

        protected override void LoadData()
        {
            base.LoadData();
            // Overrides the default hiding set in InitialLanguage with the answer from
            // InstallSort.BackIsVisible for this page.
            pbnBtn2.Visible = InstallSort.BackIsVisible(this);
        }
    }
}

/*
 * Displays the license text and keeps the accept button disabled during a five-second countdown.
 * LoadData fills the text, sets the back button's visibility and calls SetTimeOut. SetTimeOut
 * starts a thread-pool timer that calls TimerFunction once a second; each tick relabels btnAccept
 * through Invoke, and the last tick enables it. RemainingTime and timer are static, so all
 * instances of this page share one countdown. Cancel asks for confirmation before closing the
 * program, while accept and back pass this page to the base class's navigation.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ELDANOR.IR.Startup.Master;
using ELDANOR.IR.Startup.Helpers;


namespace ELDANOR.IR.Startup.UC
{
    public partial class UCAgreement : UCMaster
    {
        private static int RemainingTime = 5;
        static System.Threading.Timer timer;

        public UCAgreement()
        {
            InitializeComponent();
        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closes only when the user answers OK; any other answer leaves the wizard on this
            // page.
            if (MessageHelper.ELDANORMessageBoxOKClear("WantToCancelInstallationProgram", "您确认要取消安装【{0}】程序吗？", new object[] { UpdateHelper.ProgramName }) == System.Windows.Forms.DialogResult.OK)
            {
                Close_Click(PageType.CloseProgram);
            }
        }

        private void BtnAccept_Click(object sender, EventArgs e)
        {
            Btn_Click(this);
        }

        private void btnBackStep_Click(object sender, EventArgs e)
        {
            BtnBack_Click(this);
        }

        protected override void LoadData()
        {
            base.LoadData();

            string strAgreement = UpdateHelper.AgreementContent;
            // A null or empty agreement keeps the text loaded from the designer resources.
            if (!string.IsNullOrEmpty(strAgreement))
            {
                rtxAgreement.Text = strAgreement;
            }
            pbnBtn3.Visible = InstallSort.BackIsVisible(this);
            SetTimeOut();
        }

        protected override void InitialLanguage()
        {
            base.InitialLanguage();
            LanguageHelper.AddLanguage("LicenseAgreement", "许可证协议", "License agreement");
            LanguageHelper.AddLanguage("WantToCancelInstallationProgram", "您确认要取消安装【{0}】程序吗？", "Are you sure you want to cancel the installation of 【{0}】 program?");
            LanguageHelper.AddLanguage("BeforeInstallreviewlicenseterms", "在安装 {0} 之前，请检阅授权条款", "Please review the license terms before installing {0}");
            LanguageHelper.AddLanguage("AcceptAgreement", "如果您接受协议中的条款，单击【接受】继续安装。", "If you accept the terms of the agreement, click [accept] to continue the installation.");

            btnAccept.Text = LanguageHelper.Language("Accept", "接受");
            btnAccept.Text = LanguageHelper.Language("AcceptXXX", "接受{0}{1}{2}");
            btnCancel.Text = LanguageHelper.Language("Cancel", "取消");
            btnBackStep.Text = LanguageHelper.Language("BackStep", "上一步");
            rtxRemark2.Text = LanguageHelper.Language("LicenseAgreement", "许可证协议");
            rtxRemark3.Text = LanguageHelper.Language("BeforeInstallreviewlicenseterms", "在安装 {0} 之前，请检阅授权条款", new object[] { UpdateHelper.ProgramName });
            rtxRemark.Text = LanguageHelper.Language("AcceptAgreement", "如果您接受协议中的条款，单击【接受】继续安装。");
        }

        /// <summary>
        /// 设置超时
        /// </summary>
        private void SetTimeOut()
        {
            // Resetting the count and disposing any earlier timer means reloading the page
            // restarts the full countdown instead of running two at once.
            RemainingTime = 5;
            if (timer != null)
            {
                timer.Dispose();
            }
            // A due time of 0 fires the first tick at once, then one every 1000 ms. The ticks show
            // 5, 4, 3, 2 and 1, and the sixth, about five seconds in, finds 0 and enables the
            // button.
            timer = new System.Threading.Timer(TimerFunction, null, 0, 1000);
        }

        /// <summary>
        /// 定时处理
        /// </summary>
        private void TimerFunction(object state)
        {
            if (RemainingTime <= 0)
            {
                timer.Dispose();
                // The callback runs on a thread-pool thread, so changes to the controls are
                // marshalled to the UI thread with Invoke.
                this.Invoke(new Action(() => {
                    btnAccept.Enabled = true;
                    btnAccept.Text = LanguageHelper.Language("AcceptXXX", "接受{0}{1}{2}", new object[] { "", "", "" });
                }));
            }
            else
            {
                this.Invoke(new Action(() => {
                    btnAccept.Text = LanguageHelper.Language("AcceptXXX", "接受{0}{1}{2}", new object[] { "(", RemainingTime, ")" });
                }));
            }
            RemainingTime--;
        }
    }
}

/*
 * Shows the update notes and version before the update runs, with next and back buttons that hand
 * off to Btn_Click and BtnBack_Click. The notes come from UpdateHelper.UpdateContent, and a
 * localized placeholder is used when there is none.
 */
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Master;
using System;

namespace ELDANOR.IR.Startup.UC
{
    /// <summary>
    /// 升级继续开始
    /// </summary>
    public partial class UCUpdateEx : UCMaster
    {
        public UCUpdateEx()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNextStep_Click(object sender, EventArgs e)
        {
            Btn_Click(this);
        }
        private void btnBackStep_Click(object sender, EventArgs e)
        {
            BtnBack_Click(this);
        }
        protected override void InitialLanguage()
        {
            base.InitialLanguage();
            LanguageHelper.AddLanguage("UpdatedContent", "更新内容", "Updated content");
            LanguageHelper.AddLanguage("UpdateMessage", "1、更新消息", "1、update message");
            LanguageHelper.AddLanguage("SpecificSescriptionUpdatedContent", "更新内容具体描述。\r\n版本：{0}", "Specific description of updated content.\r\nVer：{0}");

            btnNextStep.Text = LanguageHelper.Language("NextStep", "下一步");
            btnBackStep.Text = LanguageHelper.Language("BackStep", "上一步");

            rtxRemark2.Text = LanguageHelper.Language("UpdatedContent", "更新内容");
            // The version shown is Subver alone for the web server, and MajorVer followed directly
            // by Subver for any other server type; e.g. "2" and "3" give "23".
            rtxRemark3.Text = LanguageHelper.Language("SpecificSescriptionUpdatedContent", "更新内容具体描述。\r\n版本：{0}", (InstallSort.CurrentServer == ServerType.WebServer ? "" : UpdateHelper.MajorVer) + UpdateHelper.Subver);
            // The placeholder fills only an empty box, so any text already there is kept.
            if (string.IsNullOrEmpty(rtxRemark1.Text))
            {
                rtxRemark1.Text = LanguageHelper.Language("UpdateMessage", "1、更新消息");
            }
        }
        protected override void LoadData()
        {
            base.LoadData();
            string updateContent = UpdateHelper.UpdateContent;
            if (!string.IsNullOrEmpty(updateContent))
            {
                rtxRemark1.Text = updateContent;
            }
            // The back button's panel is shown only when InstallSort.BackIsVisible allows it for
            // this step.
            pbnBtn2.Visible = InstallSort.BackIsVisible(this);
        }
    }
}

/*
 * Final wizard page. Finish optionally launches the installed program and saves the shortcut and
 * auto-start choices under SetConfig. It then calls FormHelper.RunOperate with this assembly's
 * path and passes the page to the base class's navigation. InitialLanguage registers both language
 * variants of each label and fills the program name into the run and completion texts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Master;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Properties;

namespace ELDANOR.IR.Startup.UC
{
    [ToolboxItem(true)]
    public partial class UCFinish : UCMaster
    {
        public UCFinish()
        {
            InitializeComponent();
        }

        private void BtnFinish_Click(object sender, EventArgs e)
        {
            if (chbRun.Checked)
            {
                UpdateHelper.RunProgram();
            }
            // bool.ToString stores each choice as True or False; both keys are written on every
            // click, whichever boxes are checked.
            IniHelper.IniWriteValue("SetConfig", "PowerOnSelfStart", chbSelfStart.Checked.ToString());
            IniHelper.IniWriteValue("SetConfig", "DesktopShortcut", chbLnk.Checked.ToString());

            // Location is the full path of the assembly file that contains this page.
            FormHelper.RunOperate(GetType().Assembly.Location);
            Btn_Click(this);
        }

        protected override void InitialLanguage()
        {
            base.InitialLanguage();

            LanguageHelper.AddLanguage("CreateShortcut", "创建快捷方式", "Create shortcut");
            LanguageHelper.AddLanguage("RunXXX", "运行 {0}", "Run {0}");
            LanguageHelper.AddLanguage("SelfStarting", "自启动", "Self starting");
            LanguageHelper.AddLanguage("CompleteInstallation", "完成安装", "Complete installation");
            LanguageHelper.AddLanguage("AlreadyInstalledFinishWizard", "{0} 已安装在您的系统。单击【完成】关闭此向导。", "{0} is already installed on your system. Click Finish to close the wizard.");
            LanguageHelper.AddLanguage("Finish", "完成", "Finish");

            chbLnk.Text = LanguageHelper.Language("CreateShortcut", "创建快捷方式");
            chbRun.Text = LanguageHelper.Language("RunXXX", "运行 {0}", new object[] { UpdateHelper.ProgramName });
            chbSelfStart.Text = LanguageHelper.Language("SelfStarting", "自启动");
            rtxRemark2.Text = LanguageHelper.Language("CompleteInstallation", "完成安装");
            rtxRemark3.Text = LanguageHelper.Language("AlreadyInstalledFinishWizard", "{0} 已安装在您的系统。单击【完成】关闭此向导。", new object[] { UpdateHelper.ProgramName });
            btnFinish.Text = LanguageHelper.Language("Finish", "完成");
        }
    }
}

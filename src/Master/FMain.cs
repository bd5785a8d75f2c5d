/*
 * The launcher's main wizard form. It sets the install category and page list (InstallSort.UMSIR),
 * then shows the page that InstallSort.GetPage picks, one page at a time in its content panel, and
 * follows each page's next, back, close and refresh events. RunProgram starts the installed
 * program and closes the form; CloseProgram closes it.
 */
using System;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;

namespace ELDANOR.IR.Startup.Master
{
    public class FMain : FMaster
    {
        public FMain()
        {
            InitializeComponent();
            InstallSort.CurrentOption = InstallSort.UMSIR;
            RefreshText();
        }

        private void FMain_Load(object sender, EventArgs e)
        {
            ShowPage(InstallSort.GetPage);
        }

        private void ShowPage(PageType page)
        {
            if (page == PageType.RunProgram)
            {
                UpdateHelper.RunProgram();
                Close();
                return;
            }
            if (page == PageType.CloseProgram)
            {
                Close();
                return;
            }
            UCMaster uc = InstallSort.PageJump(page);
            uc.UXEvent += sender => ShowPage(InstallSort.NextPage(sender));
            uc.UBackEvent += sender => ShowPage(InstallSort.BackPage(sender));
            uc.CloseEvent += ShowPage;
            uc.RefreshEvent += RefreshText;
            uc.Dock = DockStyle.Fill;
            pnlMainContent.Controls.Clear();
            pnlMainContent.Controls.Add(uc);
        }

        private void RefreshText()
        {
            Text = lblTitle.Text = UpdateHelper.ProgramName;
        }

        protected override void CloseForm()
        {
            if (MessageHelper.ELDANORMessageBoxOKClear("ExitXXXProgram", "您确定要退出 {0} 程序吗？", UpdateHelper.ProgramName) == DialogResult.OK)
            {
                base.CloseForm();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FMain
            // 
            this.ClientSize = new System.Drawing.Size(479, 402);
            this.Name = "FMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FMain_Load);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Wizard page for choosing the install folder, either typed or picked in a folder dialog. On next,
 * the path is normalised and stored as UpdateHelper's custom and initial path. The settings folder
 * is then copied under the new root, and only after that does the page hand itself to Btn_Click.
 * Back hands the page to BtnBack_Click. InstallSort decides whether the back button shows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Master;

namespace ELDANOR.IR.Startup.UC
{
    public class UCLocation : UCMaster
    {
        private IContainer components = null;
        public UCLocation()
        {
            InitializeComponent();
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The dialog opens at the folder already typed; cancelling leaves the text box
            // unchanged.
            dialog.SelectedPath = txtPath.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = dialog.SelectedPath;
            }
        }

        private void BtnNextStep_Click(object sender, EventArgs e)
        {
            string path = txtPath.Text.Trim();
            // Trimming comes first, so a path of only spaces is refused the same way as an empty
            // one, with the localised prompt.
            if (string.IsNullOrEmpty(path))
            {
                MessageHelper.ELDANORMessageBox("PleaseSelectInstallPath", "请选择安装路径");
                return;
            }
            // Adds one trailing separator: "C:\App" becomes "C:\App\", and a path that already
            // ends in one is kept as it is.
            if (!path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                path += System.IO.Path.DirectorySeparatorChar;
            }
            // The settings chosen so far (server, language, category) move with the install root.
            string config = UpdateHelper.copyPath + "\\config";
            UpdateHelper.CustomPath = path;
            UpdateHelper.InitCustomPath = path;
            try
            {
                UpdateHelper.CopyDirectory(config, UpdateHelper.copyPath + "\\config");
            }
            catch (Exception ex)
            {
                // A copy that fails, as onto itself when the folder chosen is the current one, leaves
                // the settings where they are and the install goes on.
                LogHelper.WriteLog(ex.ToString());
            }
            // This runs only once the new path is stored and the copy has been tried, so later
            // pages see the new root.
            Btn_Click(this);
        }

        private void btnBackStep_Click(object sender, EventArgs e)
        {
            BtnBack_Click(this);
        }

        protected override void InitialLanguage()
        {
            base.InitialLanguage();
            // The codes are registered in Chinese and English before the Language lookups below
            // read them. rtxRemark2 takes its title from the page's own code, UCLocation.
            LanguageHelper.AddLanguage("PleaseSelectInstallPath", "请选择安装路径", "Please select the installation path");
            LanguageHelper.AddLanguage("InstallToFolder", "请输入程序的安装文件夹，或单击【浏览】选择", "Enter the folder to install the program in, or click [Browse] to choose one");
            LanguageHelper.AddLanguage("Browse", "浏览", "Browse");
            rtxRemark2.Text = LanguageHelper.Language("UCLocation", "安装路径");
            rtxRemark3.Text = LanguageHelper.Language("InstallToFolder", "请输入程序的安装文件夹，或单击【浏览】选择");
            btnBrowse.Text = LanguageHelper.Language("Browse", "浏览");
            btnNextStep.Text = LanguageHelper.Language("NextStep", "下一步");
            btnBackStep.Text = LanguageHelper.Language("BackStep", "上一步");
        }

        protected override void LoadData()
        {
            base.LoadData();
            // Replaces the designer's Visible = true with InstallSort's answer for this page.
            pbnBtn2.Visible = InstallSort.BackIsVisible(this);
        }

        #region Disposed
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region New
        private TextBox txtPath;
        private Button btnBrowse;
        private Button btnNextStep;
        private Button btnBackStep;

        private void InitializeComponent()
        {
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnNextStep = new System.Windows.Forms.Button();
            this.btnBackStep = new System.Windows.Forms.Button();
            this.pbnButton.SuspendLayout();
            this.pbnBtn2.SuspendLayout();
            this.pbnBtn1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbnBtn2
            // 
            this.pbnBtn2.Controls.Add(this.btnBackStep);
            this.pbnBtn2.Location = new System.Drawing.Point(303, 5);
            this.pbnBtn2.Size = new System.Drawing.Size(85, 42);
            this.pbnBtn2.Visible = true;
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Controls.Add(this.btnNextStep);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.btnBrowse);
            this.pnlContent.Controls.Add(this.txtPath);
            this.pnlContent.Controls.SetChildIndex(this.pnlTitle, 0);
            this.pnlContent.Controls.SetChildIndex(this.txtPath, 0);
            this.pnlContent.Controls.SetChildIndex(this.btnBrowse, 0);
            this.rtxRemark3.Text = "请输入程序的安装文件夹，或单击【浏览】选择";
            this.rtxRemark2.Text = "安装路径";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(50, 150);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(280, 25);
            this.txtPath.TabIndex = 6;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(160)))), ((int)(((byte)(206)))));
            this.btnBrowse.FlatAppearance.BorderSize = 0;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBrowse.ForeColor = System.Drawing.Color.White;
            this.btnBrowse.Location = new System.Drawing.Point(340, 147);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 30);
            this.btnBrowse.TabIndex = 7;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // btnNextStep
            // 
            this.btnNextStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(178)))), ((int)(((byte)(15)))));
            this.btnNextStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNextStep.FlatAppearance.BorderSize = 0;
            this.btnNextStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextStep.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNextStep.ForeColor = System.Drawing.Color.White;
            this.btnNextStep.Location = new System.Drawing.Point(5, 5);
            this.btnNextStep.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(75, 32);
            this.btnNextStep.TabIndex = 60;
            this.btnNextStep.Text = "下一步";
            this.btnNextStep.UseVisualStyleBackColor = false;
            this.btnNextStep.Click += new System.EventHandler(this.BtnNextStep_Click);
            // 
            // btnBackStep
            // 
            this.btnBackStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(178)))), ((int)(((byte)(15)))));
            this.btnBackStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBackStep.FlatAppearance.BorderSize = 0;
            this.btnBackStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackStep.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBackStep.ForeColor = System.Drawing.Color.White;
            this.btnBackStep.Location = new System.Drawing.Point(5, 5);
            this.btnBackStep.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnBackStep.Name = "btnBackStep";
            this.btnBackStep.Size = new System.Drawing.Size(75, 32);
            this.btnBackStep.TabIndex = 64;
            this.btnBackStep.Text = "上一步";
            this.btnBackStep.UseVisualStyleBackColor = false;
            this.btnBackStep.Click += new System.EventHandler(this.btnBackStep_Click);
            // 
            // UCLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCLocation";
            this.pbnButton.ResumeLayout(false);
            this.pbnBtn2.ResumeLayout(false);
            this.pbnBtn1.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

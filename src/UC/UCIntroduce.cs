/*
 * A welcome page that names the program to be installed and shows its major version and
 * subversion, which it reads from UpdateHelper when the control loads. Next hands control to the
 * base Btn_Click. Back clears the chosen category in the Program section of the ini file and in
 * UpdateHelper, resets the page list to UCProgramSetting alone, drops PEntity and only then
 * navigates back. LoadData shows or hides the Back panel as InstallSort decides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Master;

namespace ELDANOR.IR.Startup.UC
{
    public class UCIntroduce : UCMaster
    {
        private IContainer components = null;
        public UCIntroduce()
        {
            InitializeComponent();
        }

        private void BtnNextStep_Click(object sender, EventArgs e)
        {
            Btn_Click(this);
        }

        private void btnBackStep_Click(object sender, EventArgs e)
        {
            IniHelper.IniWriteValue("Program", "Category", null);
            UpdateHelper.category = "";
            IniHelper.IniWriteValue("Program", "Category", null);
            // All of this state is reset before BtnBack_Click runs, so the category, page list and
            // entity are already cleared when it does.
            InstallSort.CurrentOption = new List<PageType>
                {PageType.UCProgramSetting};
            UpdateHelper.PEntity = null;
            BtnBack_Click(this);
        }
        private void UCIntroduce_Load(object sender, EventArgs e)
        {
            // The texts are filled on Load rather than in the constructor, so they use the
            // UpdateHelper values current at that time.
            IniLanguage();
        }
        private void IniLanguage()
        {
            LanguageHelper.AddLanguage("EnterPKeyCode", "输入产品密钥代码", "Enter product key code");
            LanguageHelper.AddLanguage("MajorVersionXXX", "主版本：{0}", "Major version：{0}");
            LanguageHelper.AddLanguage("SubversionXXX", "子版本：{0}", "Subversion：{0}");
            LanguageHelper.AddLanguage("SetupWizardWillInstallXXX", "安装向导 将在您的计算机中安装 {0}，要继续，请单击\"下一步\"", "The setup wizard will install {0} on your computer. To continue, click next");
            btnNextStep.Text = LanguageHelper.Language("NextStep", "下一步");
            btnBackStep.Text = LanguageHelper.Language("BackStep", "上一步");
            // The last argument fills the {0} placeholder of the localized text.
            RichTextBoxEx2.Text = LanguageHelper.Language("MajorVersionXXX", "主版本：{0}", UpdateHelper.MajorVer);
            RichTextBoxEx1.Text = LanguageHelper.Language("SubversionXXX", "子版本：{0}", UpdateHelper.Subver);
            rtxRemark1.Text = LanguageHelper.Language("SetupWizardWillInstallXXX", "安装向导 将在您的计算机中安装 {0}，要继续，请单击\"下一步\"", UpdateHelper.ProgramName);
        }

        protected override void LoadData()
        {
            base.LoadData();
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
        private Panel panel3;
        private RichTextBoxEx rtxRemark1;
        private RichTextBoxEx RichTextBoxEx2;
        private RichTextBoxEx RichTextBoxEx1;
        private Button btnNextStep;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Button btnBackStep;

        /// <summary>
        /// panel3 fills the content area with 50 pixels of padding, and the two version lines dock
        /// to its bottom under the fill-docked rtxRemark1. All three are read-only and skipped when
        /// tabbing. The base pnlTitle and rtxRemark3 are set to zero height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCIntroduce));
            this.panel3 = new System.Windows.Forms.Panel();
            this.RichTextBoxEx2 = new ELDANOR.IR.Startup.Master.RichTextBoxEx();
            this.RichTextBoxEx1 = new ELDANOR.IR.Startup.Master.RichTextBoxEx();
            this.rtxRemark1 = new ELDANOR.IR.Startup.Master.RichTextBoxEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnNextStep = new System.Windows.Forms.Button();
            this.btnBackStep = new System.Windows.Forms.Button();
            this.pbnBtn2.SuspendLayout();
            this.pbnButton.SuspendLayout();
            this.pbnBtn1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pbnBtn2
            // 
            this.pbnBtn2.Controls.Add(this.btnBackStep);
            this.pbnBtn2.Location = new System.Drawing.Point(303, 5);
            this.pbnBtn2.Size = new System.Drawing.Size(85, 42);
            this.pbnBtn2.Visible = true;
            // 
            // pbnBtn3
            // 
            this.pbnBtn3.Location = new System.Drawing.Point(303, 5);
            // 
            // pbnBtn4
            // 
            this.pbnBtn4.Location = new System.Drawing.Point(303, 5);
            // 
            // pbnBtn5
            // 
            this.pbnBtn5.Location = new System.Drawing.Point(303, 5);
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Controls.Add(this.btnNextStep);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.panel3);
            this.pnlContent.Controls.SetChildIndex(this.pnlTitle, 0);
            this.pnlContent.Controls.SetChildIndex(this.panel3, 0);
            this.pnlTitle.Size = new System.Drawing.Size(465, 0);
            this.rtxRemark3.Size = new System.Drawing.Size(359, 0);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.RichTextBoxEx2);
            this.panel3.Controls.Add(this.RichTextBoxEx1);
            this.panel3.Controls.Add(this.rtxRemark1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(6, 7);
            this.panel3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(50);
            this.panel3.Size = new System.Drawing.Size(465, 296);
            this.panel3.TabIndex = 7;
            // 
            // RichTextBoxEx2
            // 
            this.RichTextBoxEx2.BackColor = System.Drawing.Color.White;
            this.RichTextBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxEx2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.RichTextBoxEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RichTextBoxEx2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RichTextBoxEx2.ForeColor = System.Drawing.Color.Black;
            this.RichTextBoxEx2.Location = new System.Drawing.Point(50, 165);
            this.RichTextBoxEx2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.RichTextBoxEx2.Name = "RichTextBoxEx2";
            this.RichTextBoxEx2.ReadOnly = true;
            this.RichTextBoxEx2.Size = new System.Drawing.Size(365, 40);
            this.RichTextBoxEx2.TabIndex = 5;
            this.RichTextBoxEx2.TabStop = false;
            this.RichTextBoxEx2.Text = "版本：";
            // 
            // RichTextBoxEx1
            // 
            this.RichTextBoxEx1.BackColor = System.Drawing.Color.White;
            this.RichTextBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxEx1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.RichTextBoxEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RichTextBoxEx1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RichTextBoxEx1.ForeColor = System.Drawing.Color.Black;
            this.RichTextBoxEx1.Location = new System.Drawing.Point(50, 205);
            this.RichTextBoxEx1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.RichTextBoxEx1.Name = "RichTextBoxEx1";
            this.RichTextBoxEx1.ReadOnly = true;
            this.RichTextBoxEx1.Size = new System.Drawing.Size(365, 41);
            this.RichTextBoxEx1.TabIndex = 4;
            this.RichTextBoxEx1.TabStop = false;
            this.RichTextBoxEx1.Text = "子版本：";
            // 
            // rtxRemark1
            // 
            this.rtxRemark1.BackColor = System.Drawing.Color.White;
            this.rtxRemark1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxRemark1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtxRemark1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxRemark1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxRemark1.ForeColor = System.Drawing.Color.Black;
            this.rtxRemark1.Location = new System.Drawing.Point(50, 50);
            this.rtxRemark1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rtxRemark1.Name = "rtxRemark1";
            this.rtxRemark1.ReadOnly = true;
            this.rtxRemark1.Size = new System.Drawing.Size(365, 196);
            this.rtxRemark1.TabIndex = 3;
            this.rtxRemark1.TabStop = false;
            this.rtxRemark1.Text = "安装向导 将在您的计算机中安装，要继续，请单击“下一步”";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(50, 50);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 2);
            this.panel1.Size = new System.Drawing.Size(116, 192);
            this.panel1.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(114, 190);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnNextStep
            // 
            this.btnNextStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(178)))), ((int)(((byte)(15)))));
            this.btnNextStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNextStep.FlatAppearance.BorderSize = 0;
            this.btnNextStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextStep.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNextStep.ForeColor = System.Drawing.Color.White;
            this.btnNextStep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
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
            this.btnBackStep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBackStep.Location = new System.Drawing.Point(5, 5);
            this.btnBackStep.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnBackStep.Name = "btnBackStep";
            this.btnBackStep.Size = new System.Drawing.Size(75, 32);
            this.btnBackStep.TabIndex = 61;
            this.btnBackStep.Text = "上一步";
            this.btnBackStep.UseVisualStyleBackColor = false;
            this.btnBackStep.Click += new System.EventHandler(this.btnBackStep_Click);
            // 
            // UCIntroduce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCIntroduce";
            this.Load += new System.EventHandler(this.UCIntroduce_Load);
            this.pbnBtn2.ResumeLayout(false);
            this.pbnButton.ResumeLayout(false);
            this.pbnBtn1.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

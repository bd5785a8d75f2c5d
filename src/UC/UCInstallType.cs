/*
 * A wizard page on which the user picks a default or a custom install, with Next and Back buttons
 * placed in panels the base page supplies. On Next the choice is stored in
 * UpdateHelper.IsCustomPath before control passes to the base Btn_Click. InitialLanguage registers
 * the Chinese and English texts by key and then applies them to the labels. LoadData shows or
 * hides the Back panel as InstallSort decides for this page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Master;

namespace ELDANOR.IR.Startup.UC
{
    public class UCInstallType : UCMaster
    {
        private IContainer components = null;
        public UCInstallType()
        {
            InitializeComponent();
        }

        private void BtnNextStep_Click(object sender, EventArgs e)
        {
            // Only the custom button is read: both radio buttons sit in pnlContent and so exclude
            // each other, which makes false mean the default install. The flag is set before
            // Btn_Click so the page change already sees it.
            UpdateHelper.IsCustomPath = rBtnCustom.Checked;
            Btn_Click(this);
        }

        private void btnBackStep_Click(object sender, EventArgs e)
        {
            BtnBack_Click(this);
        }

        protected override void InitialLanguage()
        {
            base.InitialLanguage();
            // Each key is registered with a Chinese and an English text, and is then read back by
            // key with the Chinese text as the second argument.
            LanguageHelper.AddLanguage("DefaultInstall", "默认安装", "Default install");
            LanguageHelper.AddLanguage("InstallUserFolder", "将安装到当前文件夹", "Install to current folder");
            LanguageHelper.AddLanguage("CustomInstall", "自定义安装", "Custom install");
            LanguageHelper.AddLanguage("PleaseClickNextSelectInstallPath", "请点击“下一步”选择安装路径", "Please click \"next\" to select the installation path");
            LanguageHelper.AddLanguage("PleaseSelectInstallType", "请选择安装类型", "Please select the installation type");
            LanguageHelper.AddLanguage("PleaseSelectDefaultOrCustom", "请选择默认安装还是自定义安装", "Please select default installation or custom installation");
            rBtnDefault.Text = LanguageHelper.Language("DefaultInstall", "默认安装");
            RichTextBoxEx1.Text = LanguageHelper.Language("InstallUserFolder", "将安装到当前文件夹");
            rBtnCustom.Text = LanguageHelper.Language("CustomInstall", "自定义安装");
            RichTextBoxEx2.Text = LanguageHelper.Language("PleaseClickNextSelectInstallPath", "请点击“下一步”选择安装路径");
            rtxRemark2.Text = LanguageHelper.Language("PleaseSelectInstallType", "请选择安装类型");
            rtxRemark3.Text = LanguageHelper.Language("PleaseSelectDefaultOrCustom", "请选择默认安装还是自定义安装");

            btnNextStep.Text = LanguageHelper.Language("NextStep", "下一步");
            btnBackStep.Text = LanguageHelper.Language("BackStep", "上一步");
        }

        protected override void LoadData()
        {
            base.LoadData();
            // pbnBtn2 holds btnBackStep, so hiding the panel hides the Back button.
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
        private RadioButton rBtnDefault;
        private RadioButton rBtnCustom;
        private RichTextBoxEx RichTextBoxEx2;
        private RichTextBoxEx RichTextBoxEx1;
        private Button btnNextStep;
        private Button btnBackStep;

        /// <summary>
        /// rBtnDefault starts checked, so a user who only clicks Next gets the default install.
        /// </summary>
        private void InitializeComponent()
        {
            this.rBtnDefault = new System.Windows.Forms.RadioButton();
            this.rBtnCustom = new System.Windows.Forms.RadioButton();
            this.RichTextBoxEx1 = new ELDANOR.IR.Startup.Master.RichTextBoxEx();
            this.RichTextBoxEx2 = new ELDANOR.IR.Startup.Master.RichTextBoxEx();
            this.btnNextStep = new System.Windows.Forms.Button();
            this.btnBackStep = new System.Windows.Forms.Button();
            this.pbnButton.SuspendLayout();
            this.pbnBtn2.SuspendLayout();
            this.pbnBtn1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbnBtn3
            // 
            this.pbnBtn3.Location = new System.Drawing.Point(303, 5);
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
            this.pnlContent.Controls.Add(this.RichTextBoxEx2);
            this.pnlContent.Controls.Add(this.RichTextBoxEx1);
            this.pnlContent.Controls.Add(this.rBtnCustom);
            this.pnlContent.Controls.Add(this.rBtnDefault);
            this.pnlContent.Controls.SetChildIndex(this.pnlTitle, 0);
            this.pnlContent.Controls.SetChildIndex(this.rBtnDefault, 0);
            this.pnlContent.Controls.SetChildIndex(this.rBtnCustom, 0);
            this.pnlContent.Controls.SetChildIndex(this.RichTextBoxEx1, 0);
            this.pnlContent.Controls.SetChildIndex(this.RichTextBoxEx2, 0);
            this.rtxRemark3.Text = "请选择默认安装还是自定义安装";
            this.rtxRemark2.Text = "请选择安装类型";
            // 
            // pbnBtn5
            // 
            this.pbnBtn5.Location = new System.Drawing.Point(303, 5);
            // 
            // pbnBtn4
            // 
            this.pbnBtn4.Location = new System.Drawing.Point(303, 5);
            // 
            // rBtnDefault
            // 
            this.rBtnDefault.AutoSize = true;
            this.rBtnDefault.Checked = true;
            this.rBtnDefault.Location = new System.Drawing.Point(98, 116);
            this.rBtnDefault.Name = "rBtnDefault";
            this.rBtnDefault.Size = new System.Drawing.Size(83, 24);
            this.rBtnDefault.TabIndex = 6;
            this.rBtnDefault.TabStop = true;
            this.rBtnDefault.Text = "默认安装";
            this.rBtnDefault.UseVisualStyleBackColor = true;
            // 
            // rBtnCustom
            // 
            this.rBtnCustom.AutoSize = true;
            this.rBtnCustom.Location = new System.Drawing.Point(98, 200);
            this.rBtnCustom.Name = "rBtnCustom";
            this.rBtnCustom.Size = new System.Drawing.Size(97, 24);
            this.rBtnCustom.TabIndex = 7;
            this.rBtnCustom.Text = "自定义安装";
            this.rBtnCustom.UseVisualStyleBackColor = true;
            // 
            // RichTextBoxEx1
            // 
            this.RichTextBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxEx1.Location = new System.Drawing.Point(111, 146);
            this.RichTextBoxEx1.Name = "RichTextBoxEx1";
            this.RichTextBoxEx1.Size = new System.Drawing.Size(266, 31);
            this.RichTextBoxEx1.TabIndex = 8;
            this.RichTextBoxEx1.Text = "将安装到当前文件夹";
            // 
            // RichTextBoxEx2
            // 
            this.RichTextBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxEx2.Location = new System.Drawing.Point(111, 230);
            this.RichTextBoxEx2.Name = "RichTextBoxEx2";
            this.RichTextBoxEx2.Size = new System.Drawing.Size(266, 31);
            this.RichTextBoxEx2.TabIndex = 9;
            this.RichTextBoxEx2.Text = "请点击“下一步”选择安装路径";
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
            this.btnBackStep.TabIndex = 64;
            this.btnBackStep.Text = "上一步";
            this.btnBackStep.UseVisualStyleBackColor = false;
            this.btnBackStep.Click += new System.EventHandler(this.btnBackStep_Click);
            // 
            // UCInstallType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCInstallType";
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

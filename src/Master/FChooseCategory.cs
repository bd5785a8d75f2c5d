/*
 * A modal picker that lists a dictionary's values in a drop-down and returns the chosen key. The
 * constructor builds the controls, applies localized captions, then binds the dictionary. Save
 * stores the selected key in Category and closes with DialogResult OK, so callers read Category
 * after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;

namespace ELDANOR.IR.Startup.Master
{
    public class FChooseCategory : FMaster
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox comboBox1;
        public System.Windows.Forms.Panel pbnButton;
        public System.Windows.Forms.Panel pbnBtn5;
        public System.Windows.Forms.Panel pbnBtn4;
        public System.Windows.Forms.Panel pbnBtn3;
        public System.Windows.Forms.Panel pbnBtn2;
        public System.Windows.Forms.Panel pbnBtn1;
        private System.Windows.Forms.Button BtnSave;

        public string Category { get; set; }

        public FChooseCategory(Dictionary<string,string> category)
        {
            InitializeComponent();
            this.InitialLanguage();
            // BindingSource exposes each KeyValuePair, so the list shows Value while SelectedValue
            // yields Key.
            this.comboBox1.DataSource = new BindingSource(category, null);
            this.comboBox1.DisplayMember = "Value";
            this.comboBox1.ValueMember = "Key";
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {

            // The stored result is the dictionary key, not the displayed text; DropDownList style
            // keeps it to the bound entries.
            this.Category = this.comboBox1.SelectedValue.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Must run after InitializeComponent, since it writes captions onto lblTitle and BtnSave.
        /// </summary>
        protected void InitialLanguage()
        {
            // Registers each caption's Chinese and English texts before looking them up below.
            LanguageHelper.AddLanguage("ChooseProgram", "选择客户端程序", "Select client program");
            LanguageHelper.AddLanguage("Save", "保存", "Save");
            this.lblTitle.Text = LanguageHelper.Language("ChooseProgram", "选择客户端程序");
            this.BtnSave.Text = LanguageHelper.Language("Save", "保存");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbnButton = new System.Windows.Forms.Panel();
            this.pbnBtn5 = new System.Windows.Forms.Panel();
            this.pbnBtn4 = new System.Windows.Forms.Panel();
            this.pbnBtn3 = new System.Windows.Forms.Panel();
            this.pbnBtn2 = new System.Windows.Forms.Panel();
            this.pbnBtn1 = new System.Windows.Forms.Panel();
            this.BtnSave = new System.Windows.Forms.Button();
            this.pnlMainContent.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pbnButton.SuspendLayout();
            this.pbnBtn1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(79, 20);
            this.lblTitle.Text = "选择客户端";
            // 
            // pnlMin
            // 
            this.pnlMin.Location = new System.Drawing.Point(340, 0);
            // 
            // pnlMax
            // 
            this.pnlMax.Location = new System.Drawing.Point(340, 0);
            // 
            // pnlClose
            // 
            this.pnlClose.Location = new System.Drawing.Point(340, 0);
            // 
            // pnlMainContent
            // 
            this.pnlMainContent.Controls.Add(this.panel2);
            this.pnlMainContent.Controls.Add(this.pbnButton);
            this.pnlMainContent.Size = new System.Drawing.Size(370, 116);
            // 
            // comboBox1
            // 
            this.comboBox1.Dock = DockStyle.Fill;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(20, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(330, 31);
            this.comboBox1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(20);
            this.panel2.Size = new System.Drawing.Size(370, 64);
            this.panel2.TabIndex = 2;
            // 
            // pbnButton
            // 
            this.pbnButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pbnButton.Controls.Add(this.pbnBtn5);
            this.pbnButton.Controls.Add(this.pbnBtn4);
            this.pbnButton.Controls.Add(this.pbnBtn3);
            this.pbnButton.Controls.Add(this.pbnBtn2);
            this.pbnButton.Controls.Add(this.pbnBtn1);
            this.pbnButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbnButton.Location = new System.Drawing.Point(0, 64);
            this.pbnButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnButton.Name = "pbnButton";
            this.pbnButton.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pbnButton.Size = new System.Drawing.Size(370, 52);
            this.pbnButton.TabIndex = 102;
            // 
            // pbnBtn5
            // 
            this.pbnBtn5.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbnBtn5.Location = new System.Drawing.Point(281, 5);
            this.pbnBtn5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnBtn5.Name = "pbnBtn5";
            this.pbnBtn5.Padding = new System.Windows.Forms.Padding(5);
            this.pbnBtn5.Size = new System.Drawing.Size(0, 42);
            this.pbnBtn5.TabIndex = 63;
            this.pbnBtn5.Visible = false;
            // 
            // pbnBtn4
            // 
            this.pbnBtn4.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbnBtn4.Location = new System.Drawing.Point(281, 5);
            this.pbnBtn4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnBtn4.Name = "pbnBtn4";
            this.pbnBtn4.Padding = new System.Windows.Forms.Padding(5);
            this.pbnBtn4.Size = new System.Drawing.Size(0, 42);
            this.pbnBtn4.TabIndex = 62;
            this.pbnBtn4.Visible = false;
            // 
            // pbnBtn3
            // 
            this.pbnBtn3.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbnBtn3.Location = new System.Drawing.Point(281, 5);
            this.pbnBtn3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnBtn3.Name = "pbnBtn3";
            this.pbnBtn3.Padding = new System.Windows.Forms.Padding(5);
            this.pbnBtn3.Size = new System.Drawing.Size(0, 42);
            this.pbnBtn3.TabIndex = 61;
            this.pbnBtn3.Visible = false;
            // 
            // pbnBtn2
            // 
            this.pbnBtn2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbnBtn2.Location = new System.Drawing.Point(281, 5);
            this.pbnBtn2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnBtn2.Name = "pbnBtn2";
            this.pbnBtn2.Padding = new System.Windows.Forms.Padding(5);
            this.pbnBtn2.Size = new System.Drawing.Size(0, 42);
            this.pbnBtn2.TabIndex = 60;
            this.pbnBtn2.Visible = false;
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Controls.Add(this.BtnSave);
            this.pbnBtn1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbnBtn1.Location = new System.Drawing.Point(281, 5);
            this.pbnBtn1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnBtn1.Name = "pbnBtn1";
            this.pbnBtn1.Padding = new System.Windows.Forms.Padding(5);
            this.pbnBtn1.Size = new System.Drawing.Size(85, 42);
            this.pbnBtn1.TabIndex = 59;
            // 
            // BtnSave
            // 
            this.BtnSave.BackColor = System.Drawing.Color.FromArgb(84, 178, 15);
            this.BtnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnSave.FlatAppearance.BorderSize = 0;
            this.BtnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnSave.ForeColor = System.Drawing.Color.White;
            this.BtnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnSave.Location = new System.Drawing.Point(5, 5);
            this.BtnSave.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(75, 32);
            this.BtnSave.TabIndex = 62;
            this.BtnSave.Text = "保存";
            this.BtnSave.UseVisualStyleBackColor = false;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // FChooseCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 156);
            this.Name = "FChooseCategory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FChooseCategory";
            this.pnlMainContent.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pbnButton.ResumeLayout(false);
            this.pbnBtn1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

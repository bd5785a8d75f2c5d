namespace ELDANOR.IR.Startup.Master
{
    partial class FMessageBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbnButton = new System.Windows.Forms.Panel();
            this.pbnBtn5 = new System.Windows.Forms.Panel();
            this.pbnBtn4 = new System.Windows.Forms.Panel();
            this.pbnBtn3 = new System.Windows.Forms.Panel();
            this.pbnBtn2 = new System.Windows.Forms.Panel();
            this.pbnBtn1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.pnlMainContent.SuspendLayout();
            this.pbnButton.SuspendLayout();
            this.pbnBtn1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMin
            // 
            this.pnlMin.Location = new System.Drawing.Point(233, 0);
            // 
            // pnlMax
            // 
            this.pnlMax.Location = new System.Drawing.Point(233, 0);
            // 
            // pnlClose
            // 
            this.pnlClose.Location = new System.Drawing.Point(233, 0);
            // 
            // pnlMainContent
            // 
            this.pnlMainContent.Controls.Add(this.lblMsg);
            this.pnlMainContent.Controls.Add(this.pbnButton);
            this.pnlMainContent.Size = new System.Drawing.Size(263, 115);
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
            this.pbnButton.Location = new System.Drawing.Point(0, 63);
            this.pbnButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnButton.Name = "pbnButton";
            this.pbnButton.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pbnButton.Size = new System.Drawing.Size(263, 52);
            this.pbnButton.TabIndex = 102;
            // 
            // pbnBtn5
            // 
            this.pbnBtn5.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbnBtn5.Location = new System.Drawing.Point(174, 5);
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
            this.pbnBtn4.Location = new System.Drawing.Point(174, 5);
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
            this.pbnBtn3.Location = new System.Drawing.Point(174, 5);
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
            this.pbnBtn2.Location = new System.Drawing.Point(174, 5);
            this.pbnBtn2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnBtn2.Name = "pbnBtn2";
            this.pbnBtn2.Padding = new System.Windows.Forms.Padding(5);
            this.pbnBtn2.Size = new System.Drawing.Size(0, 42);
            this.pbnBtn2.TabIndex = 60;
            this.pbnBtn2.Visible = false;
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Controls.Add(this.btnOK);
            this.pbnBtn1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbnBtn1.Location = new System.Drawing.Point(174, 5);
            this.pbnBtn1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnBtn1.Name = "pbnBtn1";
            this.pbnBtn1.Padding = new System.Windows.Forms.Padding(5);
            this.pbnBtn1.Size = new System.Drawing.Size(85, 42);
            this.pbnBtn1.TabIndex = 59;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(84, 178, 15);
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(5, 5);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 59;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoEllipsis = true;
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMsg.Location = new System.Drawing.Point(0, 0);
            this.lblMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(263, 63);
            this.lblMsg.TabIndex = 103;
            this.lblMsg.Text = "ELDANOR 提示";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 155);
            this.Name = "FMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FMessageBox";
            this.Load += new System.EventHandler(this.FMessageBox_Load);
            this.pnlMainContent.ResumeLayout(false);
            this.pbnButton.ResumeLayout(false);
            this.pbnBtn1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel pbnButton;
        public System.Windows.Forms.Panel pbnBtn5;
        public System.Windows.Forms.Panel pbnBtn4;
        public System.Windows.Forms.Panel pbnBtn3;
        public System.Windows.Forms.Panel pbnBtn2;
        public System.Windows.Forms.Panel pbnBtn1;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnOK;
    }
}

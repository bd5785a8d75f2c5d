namespace ELDANOR.IR.Startup.Master
{
    partial class FMessageBoxOKClear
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbnButton.SuspendLayout();
            this.pbnBtn2.SuspendLayout();
            this.pnlMainContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbnBtn5
            // 
            this.pbnBtn5.Location = new System.Drawing.Point(89, 5);
            // 
            // pbnBtn4
            // 
            this.pbnBtn4.Location = new System.Drawing.Point(89, 5);
            // 
            // pbnBtn3
            // 
            this.pbnBtn3.Location = new System.Drawing.Point(89, 5);
            // 
            // pbnBtn2
            // 
            this.pbnBtn2.Controls.Add(this.btnCancel);
            this.pbnBtn2.Location = new System.Drawing.Point(89, 5);
            this.pbnBtn2.Size = new System.Drawing.Size(85, 42);
            this.pbnBtn2.Visible = true;
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Location = new System.Drawing.Point(174, 5);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(73, 20);
            this.lblTitle.Text = "ELDANOR 提示";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(21, 160, 206);
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(5, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 58;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FMessageBoxOKClear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 155);
            this.Name = "FMessageBoxOKClear";
            this.Text = "FMessageBoxOKClear";
            this.pbnButton.ResumeLayout(false);
            this.pbnBtn2.ResumeLayout(false);
            this.pnlMainContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
    }
}

namespace ELDANOR.IR.Startup.UC {
    partial class UCProgramSetting {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.BtnNextStep = new System.Windows.Forms.Button();
            this.RbtnChinese = new System.Windows.Forms.RadioButton();
            this.RbtnEnglish = new System.Windows.Forms.RadioButton();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.rtxRemark = new ELDANOR.IR.Startup.Master.RichTextBoxEx();
            this.pbnButton.SuspendLayout();
            this.pbnBtn1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtxRemark3
            // 
            this.rtxRemark3.Text = "请输入访问的服务器地址与选择软件使用的语言环境";
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Controls.Add(this.BtnNextStep);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.txtServer);
            this.pnlContent.Controls.Add(this.rtxRemark);
            this.pnlContent.Controls.Add(this.RbtnEnglish);
            this.pnlContent.Controls.Add(this.RbtnChinese);
            this.pnlContent.Controls.SetChildIndex(this.pnlTitle, 0);
            this.pnlContent.Controls.SetChildIndex(this.RbtnChinese, 0);
            this.pnlContent.Controls.SetChildIndex(this.RbtnEnglish, 0);
            this.pnlContent.Controls.SetChildIndex(this.rtxRemark, 0);
            this.pnlContent.Controls.SetChildIndex(this.txtServer, 0);
            // 
            // rtxRemark2
            // 
            this.rtxRemark2.Text = "程序环境配置";
            // 
            // BtnNextStep
            // 
            this.BtnNextStep.BackColor = System.Drawing.Color.FromArgb(84, 178, 15);
            this.BtnNextStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnNextStep.FlatAppearance.BorderSize = 0;
            this.BtnNextStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNextStep.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnNextStep.ForeColor = System.Drawing.Color.White;
            this.BtnNextStep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnNextStep.Location = new System.Drawing.Point(5, 5);
            this.BtnNextStep.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnNextStep.Name = "BtnNextStep";
            this.BtnNextStep.Size = new System.Drawing.Size(75, 32);
            this.BtnNextStep.TabIndex = 61;
            this.BtnNextStep.Text = "下一步";
            this.BtnNextStep.UseVisualStyleBackColor = false;
            this.BtnNextStep.Click += new System.EventHandler(this.BtnNextStep_Click);
            // 
            // RbtnChinese
            // 
            this.RbtnChinese.AutoSize = true;
            this.RbtnChinese.Checked = true;
            this.RbtnChinese.Location = new System.Drawing.Point(71, 221);
            this.RbtnChinese.Name = "RbtnChinese";
            this.RbtnChinese.Size = new System.Drawing.Size(93, 24);
            this.RbtnChinese.TabIndex = 6;
            this.RbtnChinese.TabStop = true;
            this.RbtnChinese.Text = "中文(简体)";
            this.RbtnChinese.UseVisualStyleBackColor = true;
            this.RbtnChinese.CheckedChanged += new System.EventHandler(this.Rbtn_CheckedChanged);
            // 
            // RbtnEnglish
            // 
            this.RbtnEnglish.AutoSize = true;
            this.RbtnEnglish.Location = new System.Drawing.Point(235, 221);
            this.RbtnEnglish.Name = "RbtnEnglish";
            this.RbtnEnglish.Size = new System.Drawing.Size(76, 24);
            this.RbtnEnglish.TabIndex = 6;
            this.RbtnEnglish.TabStop = true;
            this.RbtnEnglish.Text = "English";
            this.RbtnEnglish.UseVisualStyleBackColor = true;
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(71, 174);
            this.txtServer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(281, 25);
            this.txtServer.TabIndex = 7;
            this.txtServer.Text = "http://server.example/";
            // 
            // rtxRemark
            // 
            this.rtxRemark.BackColor = System.Drawing.Color.White;
            this.rtxRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxRemark.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtxRemark.DetectUrls = false;
            this.rtxRemark.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxRemark.ForeColor = System.Drawing.Color.Black;
            this.rtxRemark.Location = new System.Drawing.Point(71, 142);
            this.rtxRemark.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rtxRemark.Name = "rtxRemark";
            this.rtxRemark.ReadOnly = true;
            this.rtxRemark.Size = new System.Drawing.Size(281, 26);
            this.rtxRemark.TabIndex = 8;
            this.rtxRemark.TabStop = false;
            this.rtxRemark.Text = "系统访问地址(包含http://)：";
            // 
            // UCProgramSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCProgramSetting";
            this.pbnButton.ResumeLayout(false);
            this.pbnBtn1.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button BtnNextStep;
        private System.Windows.Forms.RadioButton RbtnEnglish;
        private System.Windows.Forms.RadioButton RbtnChinese;
        private System.Windows.Forms.TextBox txtServer;
        private ELDANOR.IR.Startup.Master.RichTextBoxEx rtxRemark;
    }
}

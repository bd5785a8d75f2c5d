namespace ELDANOR.IR.Startup.UC
{
    partial class UCLicense
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnNextStep = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtLicense = new System.Windows.Forms.TextBox();
            this.rtxRemark = new ELDANOR.IR.Startup.Master.RichTextBoxEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rtxRemark1 = new ELDANOR.IR.Startup.Master.RichTextBoxEx();
            this.BtnSkip = new System.Windows.Forms.Button();
            this.btnBackStep = new System.Windows.Forms.Button();
            this.pbnButton.SuspendLayout();
            this.pbnBtn3.SuspendLayout();
            this.pbnBtn2.SuspendLayout();
            this.pbnBtn1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbnBtn3
            // 
            this.pbnBtn3.Controls.Add(this.btnBackStep);
            this.pbnBtn3.Location = new System.Drawing.Point(218, 5);
            this.pbnBtn3.Size = new System.Drawing.Size(85, 42);
            this.pbnBtn3.Visible = true;
            // 
            // pbnBtn2
            // 
            this.pbnBtn2.Controls.Add(this.BtnSkip);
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
            this.pnlContent.Controls.Add(this.panel3);
            this.pnlContent.Controls.SetChildIndex(this.pnlTitle, 0);
            this.pnlContent.Controls.SetChildIndex(this.panel3, 0);
            // 
            // rtxRemark3
            // 
            this.rtxRemark3.Text = "必须输入产品秘钥代码来激活该程序";
            // 
            // rtxRemark2
            // 
            this.rtxRemark2.Text = "输入产品秘钥代码";
            // 
            // pbnBtn5
            // 
            this.pbnBtn5.Location = new System.Drawing.Point(218, 5);
            // 
            // pbnBtn4
            // 
            this.pbnBtn4.Location = new System.Drawing.Point(218, 5);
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
            this.btnNextStep.TabIndex = 59;
            this.btnNextStep.Text = "下一步";
            this.btnNextStep.UseVisualStyleBackColor = false;
            this.btnNextStep.Click += new System.EventHandler(this.BtnNextStep_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(6, 100);
            this.panel3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.panel3.Size = new System.Drawing.Size(465, 203);
            this.panel3.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtLicense);
            this.panel2.Controls.Add(this.rtxRemark);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(6, 7);
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(48, 54, 48, 54);
            this.panel2.Size = new System.Drawing.Size(453, 189);
            this.panel2.TabIndex = 6;
            // 
            // txtLicense
            // 
            this.txtLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLicense.Location = new System.Drawing.Point(48, 80);
            this.txtLicense.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.Size = new System.Drawing.Size(357, 25);
            this.txtLicense.TabIndex = 1;
            this.txtLicense.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtLicense_KeyPress);
            // 
            // rtxRemark
            // 
            this.rtxRemark.BackColor = System.Drawing.Color.White;
            this.rtxRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxRemark.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtxRemark.Dock = System.Windows.Forms.DockStyle.Top;
            this.rtxRemark.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxRemark.ForeColor = System.Drawing.Color.Black;
            this.rtxRemark.Location = new System.Drawing.Point(48, 54);
            this.rtxRemark.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rtxRemark.Name = "rtxRemark";
            this.rtxRemark.ReadOnly = true;
            this.rtxRemark.Size = new System.Drawing.Size(357, 26);
            this.rtxRemark.TabIndex = 4;
            this.rtxRemark.TabStop = false;
            this.rtxRemark.Text = "输入软件的产品密钥代码";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rtxRemark1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(6, 7);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(449, 50);
            this.panel1.TabIndex = 5;
            // 
            // rtxRemark1
            // 
            this.rtxRemark1.BackColor = System.Drawing.Color.White;
            this.rtxRemark1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxRemark1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtxRemark1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxRemark1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxRemark1.ForeColor = System.Drawing.Color.Black;
            this.rtxRemark1.Location = new System.Drawing.Point(0, 0);
            this.rtxRemark1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rtxRemark1.Name = "rtxRemark1";
            this.rtxRemark1.ReadOnly = true;
            this.rtxRemark1.Size = new System.Drawing.Size(449, 50);
            this.rtxRemark1.TabIndex = 3;
            this.rtxRemark1.TabStop = false;
            this.rtxRemark1.Text = "如您还未购买XXX，请点击下面的“跳过”按钮，您可以试用30天，不受限制。若您在30天到期前未激活，则软件将在演示模式下运行";
            // 
            // BtnSkip
            // 
            this.BtnSkip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(178)))), ((int)(((byte)(15)))));
            this.BtnSkip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnSkip.FlatAppearance.BorderSize = 0;
            this.BtnSkip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSkip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnSkip.ForeColor = System.Drawing.Color.White;
            this.BtnSkip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnSkip.Location = new System.Drawing.Point(5, 5);
            this.BtnSkip.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.BtnSkip.Name = "BtnSkip";
            this.BtnSkip.Size = new System.Drawing.Size(75, 32);
            this.BtnSkip.TabIndex = 60;
            this.BtnSkip.Text = "跳过";
            this.BtnSkip.UseVisualStyleBackColor = false;
            this.BtnSkip.Click += new System.EventHandler(this.BtnSkip_Click);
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
            this.btnBackStep.TabIndex = 62;
            this.btnBackStep.Text = "上一步";
            this.btnBackStep.UseVisualStyleBackColor = false;
            this.btnBackStep.Click += new System.EventHandler(this.btnBackStep_Click);
            // 
            // UCLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCLicense";
            this.Load += new System.EventHandler(this.UCLicense_Load);
            this.pbnButton.ResumeLayout(false);
            this.pbnBtn3.ResumeLayout(false);
            this.pbnBtn2.ResumeLayout(false);
            this.pbnBtn1.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnNextStep;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtLicense;
        private ELDANOR.IR.Startup.Master.RichTextBoxEx rtxRemark;
        private System.Windows.Forms.Panel panel1;
        private ELDANOR.IR.Startup.Master.RichTextBoxEx rtxRemark1;
        private System.Windows.Forms.Button BtnSkip;
        private System.Windows.Forms.Button btnBackStep;
    }
}

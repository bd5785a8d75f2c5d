namespace ELDANOR.IR.Startup.UC
{
    partial class UCUpdateEx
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

        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.rtxRemark1 = new ELDANOR.IR.Startup.Master.RichTextBoxEx();
            this.btnNextStep = new System.Windows.Forms.Button();
            this.btnBackStep = new System.Windows.Forms.Button();
            this.pbnBtn2.SuspendLayout();
            this.pbnButton.SuspendLayout();
            this.pbnBtn1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.panel3.SuspendLayout();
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
            // 
            // rtxRemark3
            // 
            this.rtxRemark3.Text = "更新内容具体描述";
            // 
            // rtxRemark2
            // 
            this.rtxRemark2.Text = "更新内容";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.rtxRemark1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(6, 100);
            this.panel3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.panel3.Size = new System.Drawing.Size(465, 203);
            this.panel3.TabIndex = 7;
            // 
            // rtxRemark1
            // 
            this.rtxRemark1.BackColor = System.Drawing.Color.White;
            this.rtxRemark1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxRemark1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtxRemark1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxRemark1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxRemark1.ForeColor = System.Drawing.Color.Black;
            this.rtxRemark1.Location = new System.Drawing.Point(6, 7);
            this.rtxRemark1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rtxRemark1.Name = "rtxRemark1";
            this.rtxRemark1.ReadOnly = true;
            this.rtxRemark1.Size = new System.Drawing.Size(449, 185);
            this.rtxRemark1.TabIndex = 3;
            this.rtxRemark1.TabStop = false;
            this.rtxRemark1.Text = "1、更新消息";
            // 
            // btnNextStep
            // 
            this.btnNextStep.BackColor = System.Drawing.Color.FromArgb(84, 178, 15);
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
            this.btnBackStep.BackColor = System.Drawing.Color.FromArgb(84, 178, 15);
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
            // UCUpdateEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCUpdateEx";
            this.pbnBtn2.ResumeLayout(false);
            this.pbnButton.ResumeLayout(false);
            this.pbnBtn1.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel3;
        private ELDANOR.IR.Startup.Master.RichTextBoxEx rtxRemark1;
        private System.Windows.Forms.Button btnNextStep;
        private System.Windows.Forms.Button btnBackStep;
    }
}

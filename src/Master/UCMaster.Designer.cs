namespace ELDANOR.IR.Startup.Master
{
    partial class UCMaster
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMaster));
            this.pmlMain = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pnlRemark2 = new System.Windows.Forms.Panel();
            this.rtxRemark3 = new RichTextBoxEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rtxRemark2 = new RichTextBoxEx();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pbnButton = new System.Windows.Forms.Panel();
            this.pbnBtn5 = new System.Windows.Forms.Panel();
            this.pbnBtn4 = new System.Windows.Forms.Panel();
            this.pbnBtn3 = new System.Windows.Forms.Panel();
            this.pbnBtn2 = new System.Windows.Forms.Panel();
            this.pbnBtn1 = new System.Windows.Forms.Panel();
            this.pmlMain.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlRemark2.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pbnButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pmlMain
            // 
            this.pmlMain.Controls.Add(this.pnlContent);
            this.pmlMain.Controls.Add(this.pbnButton);
            this.pmlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pmlMain.Location = new System.Drawing.Point(0, 0);
            this.pmlMain.Name = "pmlMain";
            this.pmlMain.Size = new System.Drawing.Size(477, 362);
            this.pmlMain.TabIndex = 0;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.pnlTitle);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.pnlContent.Size = new System.Drawing.Size(477, 310);
            this.pnlContent.TabIndex = 102;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pnlRemark2);
            this.pnlTitle.Controls.Add(this.pnlLogo);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(6, 7);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTitle.Size = new System.Drawing.Size(465, 93);
            this.pnlTitle.TabIndex = 5;
            // 
            // pnlRemark2
            // 
            this.pnlRemark2.Controls.Add(this.rtxRemark3);
            this.pnlRemark2.Controls.Add(this.panel1);
            this.pnlRemark2.Controls.Add(this.rtxRemark2);
            this.pnlRemark2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRemark2.Location = new System.Drawing.Point(1, 1);
            this.pnlRemark2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlRemark2.Name = "pnlRemark2";
            this.pnlRemark2.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.pnlRemark2.Size = new System.Drawing.Size(397, 91);
            this.pnlRemark2.TabIndex = 3;
            // 
            // rtxRemark3
            // 
            this.rtxRemark3.BackColor = System.Drawing.Color.White;
            this.rtxRemark3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxRemark3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtxRemark3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxRemark3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxRemark3.ForeColor = System.Drawing.Color.Black;
            this.rtxRemark3.Location = new System.Drawing.Point(32, 34);
            this.rtxRemark3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rtxRemark3.Name = "rtxRemark3";
            this.rtxRemark3.ReadOnly = true;
            this.rtxRemark3.Size = new System.Drawing.Size(359, 50);
            this.rtxRemark3.TabIndex = 2;
            this.rtxRemark3.TabStop = false;
            this.rtxRemark3.Text = "标题描述标题描述标题描述标题描述标题描述标题描述标题描述标题描述标题描述标题描述标题描述";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(6, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(26, 50);
            this.panel1.TabIndex = 4;
            // 
            // rtxRemark2
            // 
            this.rtxRemark2.BackColor = System.Drawing.Color.White;
            this.rtxRemark2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxRemark2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtxRemark2.Dock = System.Windows.Forms.DockStyle.Top;
            this.rtxRemark2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxRemark2.ForeColor = System.Drawing.Color.Black;
            this.rtxRemark2.Location = new System.Drawing.Point(6, 7);
            this.rtxRemark2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rtxRemark2.Name = "rtxRemark2";
            this.rtxRemark2.ReadOnly = true;
            this.rtxRemark2.Size = new System.Drawing.Size(385, 27);
            this.rtxRemark2.TabIndex = 3;
            this.rtxRemark2.TabStop = false;
            this.rtxRemark2.Text = "小标题小标题小标题小标题小标题小标题小标题小标题小标题小";
            // 
            // pnlLogo
            // 
            this.pnlLogo.Controls.Add(this.picLogo);
            this.pnlLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLogo.Location = new System.Drawing.Point(398, 1);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Padding = new System.Windows.Forms.Padding(1, 0, 1, 2);
            this.pnlLogo.Size = new System.Drawing.Size(66, 91);
            this.pnlLogo.TabIndex = 3;
            // 
            // picLogo
            // 
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(1, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(64, 89);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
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
            this.pbnButton.Location = new System.Drawing.Point(0, 310);
            this.pbnButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnButton.Name = "pbnButton";
            this.pbnButton.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pbnButton.Size = new System.Drawing.Size(477, 52);
            this.pbnButton.TabIndex = 101;
            // 
            // pbnBtn5
            // 
            this.pbnBtn5.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbnBtn5.Location = new System.Drawing.Point(388, 5);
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
            this.pbnBtn4.Location = new System.Drawing.Point(388, 5);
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
            this.pbnBtn3.Location = new System.Drawing.Point(388, 5);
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
            this.pbnBtn2.Location = new System.Drawing.Point(388, 5);
            this.pbnBtn2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnBtn2.Name = "pbnBtn2";
            this.pbnBtn2.Padding = new System.Windows.Forms.Padding(5);
            this.pbnBtn2.Size = new System.Drawing.Size(0, 42);
            this.pbnBtn2.TabIndex = 60;
            this.pbnBtn2.Visible = false;
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbnBtn1.Location = new System.Drawing.Point(388, 5);
            this.pbnBtn1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pbnBtn1.Name = "pbnBtn1";
            this.pbnBtn1.Padding = new System.Windows.Forms.Padding(5);
            this.pbnBtn1.Size = new System.Drawing.Size(85, 42);
            this.pbnBtn1.TabIndex = 59;
            // 
            // UCMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pmlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCMaster";
            this.Size = new System.Drawing.Size(477, 362);
            this.Load += new System.EventHandler(this.UCMaster_Load);
            this.pmlMain.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlRemark2.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pbnButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pmlMain;
        public System.Windows.Forms.Panel pbnButton;
        public System.Windows.Forms.Panel pbnBtn3;
        public System.Windows.Forms.Panel pbnBtn2;
        public System.Windows.Forms.Panel pbnBtn1;
        public System.Windows.Forms.Panel pnlContent;
        public System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Panel pnlRemark2;
        public RichTextBoxEx rtxRemark3;
        public RichTextBoxEx rtxRemark2;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.PictureBox picLogo;
        public System.Windows.Forms.Panel pbnBtn5;
        public System.Windows.Forms.Panel pbnBtn4;
        private System.Windows.Forms.Panel panel1;
    }
}

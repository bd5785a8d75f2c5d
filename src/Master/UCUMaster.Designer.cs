using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELDANOR.IR.Startup.Master
{
    partial class UCUMaster
    {
        private void InitializeComponent()
        {
            this.pnlDownload = new System.Windows.Forms.Panel();
            this.pnlProgressbar = new System.Windows.Forms.Panel();
            this.prgProgressbar = new System.Windows.Forms.ProgressBar();
            this.pnlState = new System.Windows.Forms.Panel();
            this.lblState = new System.Windows.Forms.Label();
            this.bgwWork = new System.ComponentModel.BackgroundWorker();
            this.pbnButton.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlDownload.SuspendLayout();
            this.pnlProgressbar.SuspendLayout();
            this.pnlState.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.pnlDownload);
            this.pnlContent.Controls.SetChildIndex(this.pnlTitle, 0);
            this.pnlContent.Controls.SetChildIndex(this.pnlDownload, 0);
            // 
            // pnlDownload
            // 
            this.pnlDownload.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDownload.Controls.Add(this.pnlProgressbar);
            this.pnlDownload.Controls.Add(this.pnlState);
            this.pnlDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDownload.Location = new System.Drawing.Point(6, 73);
            this.pnlDownload.Name = "pnlDownload";
            this.pnlDownload.Padding = new System.Windows.Forms.Padding(5);
            this.pnlDownload.Size = new System.Drawing.Size(465, 230);
            this.pnlDownload.TabIndex = 8;
            // 
            // pnlProgressbar
            // 
            this.pnlProgressbar.Controls.Add(this.prgProgressbar);
            this.pnlProgressbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProgressbar.Location = new System.Drawing.Point(5, 35);
            this.pnlProgressbar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlProgressbar.Name = "pnlProgressbar";
            this.pnlProgressbar.Padding = new System.Windows.Forms.Padding(8, 9, 8, 0);
            this.pnlProgressbar.Size = new System.Drawing.Size(451, 186);
            this.pnlProgressbar.TabIndex = 6;
            // 
            // prgProgressbar
            // 
            this.prgProgressbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgProgressbar.Location = new System.Drawing.Point(8, 9);
            this.prgProgressbar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.prgProgressbar.MaximumSize = new System.Drawing.Size(0, 5);
            this.prgProgressbar.Name = "prgProgressbar";
            this.prgProgressbar.Size = new System.Drawing.Size(435, 5);
            this.prgProgressbar.TabIndex = 1;
            // 
            // pnlState
            // 
            this.pnlState.Controls.Add(this.lblState);
            this.pnlState.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlState.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlState.Location = new System.Drawing.Point(5, 5);
            this.pnlState.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlState.Name = "pnlState";
            this.pnlState.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlState.Size = new System.Drawing.Size(451, 30);
            this.pnlState.TabIndex = 5;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblState.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblState.ForeColor = System.Drawing.Color.Silver;
            this.lblState.Location = new System.Drawing.Point(4, 5);
            this.lblState.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(51, 20);
            this.lblState.TabIndex = 1;
            this.lblState.Text = "下载中";
            // 
            // UCUMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCUMaster";
            this.pbnButton.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlDownload.ResumeLayout(false);
            this.pnlProgressbar.ResumeLayout(false);
            this.pnlState.ResumeLayout(false);
            this.pnlState.PerformLayout();
            this.ResumeLayout(false);

        }
        private IContainer components;
        /// <summary>
        /// 添加UI面板
        /// </summary>
        private Panel pnlDownload;
        public ProgressBar prgProgressbar;
        private Panel pnlState;
        public Label lblState;
        public BackgroundWorker bgwWork;
        public Panel pnlProgressbar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

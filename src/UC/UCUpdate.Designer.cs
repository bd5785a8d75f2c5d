namespace ELDANOR.IR.Startup.UC
{
    partial class UCUpdate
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
            this.pnlProgressbar.SuspendLayout();
            this.pbnButton.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // prgProgressbar
            // 
            this.prgProgressbar.Size = new System.Drawing.Size(435, 5);
            this.prgProgressbar.Value = 98;
            // 
            // bgwWork
            // 
            this.bgwWork.WorkerReportsProgress = true;
            this.bgwWork.WorkerSupportsCancellation = true;
            // 
            // pnlProgressbar
            // 
            this.pnlProgressbar.Size = new System.Drawing.Size(451, 238);
            // 
            // pbnButton
            // 
            this.pbnButton.Location = new System.Drawing.Point(0, 362);
            this.pbnButton.Size = new System.Drawing.Size(477, 0);
            this.pbnButton.Visible = false;
            // 
            // pbnBtn3
            // 
            this.pbnBtn3.Size = new System.Drawing.Size(0, 0);
            // 
            // pbnBtn2
            // 
            this.pbnBtn2.Size = new System.Drawing.Size(0, 0);
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Size = new System.Drawing.Size(85, 0);
            // 
            // pnlContent
            // 
            this.pnlContent.Size = new System.Drawing.Size(477, 362);
            // 
            // rtxRemark3
            // 
            this.rtxRemark3.Text = "安装包下载中";
            // 
            // rtxRemark2
            // 
            this.rtxRemark2.Text = "安装包下载";
            // 
            // pbnBtn5
            // 
            this.pbnBtn5.Size = new System.Drawing.Size(0, 0);
            // 
            // pbnBtn4
            // 
            this.pbnBtn4.Size = new System.Drawing.Size(0, 0);
            // 
            // UCUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCUpdate";
            this.pnlProgressbar.ResumeLayout(false);
            this.pbnButton.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

namespace ELDANOR.IR.Startup.UC
{
    partial class UCZIP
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
            this.prgProgressbar.Size = new System.Drawing.Size(299, 5);
            this.prgProgressbar.Value = 98;
            // 
            // bgwWork
            // 
            this.bgwWork.WorkerReportsProgress = true;
            this.bgwWork.WorkerSupportsCancellation = true;
            // 
            // pnlProgressbar
            // 
            this.pnlProgressbar.Size = new System.Drawing.Size(315, 72);
            // 
            // pbnButton
            // 
            this.pbnButton.Location = new System.Drawing.Point(0, 196);
            this.pbnButton.Size = new System.Drawing.Size(341, 0);
            this.pbnButton.Visible = false;
            // 
            // pbnBtn3
            // 
            this.pbnBtn3.Location = new System.Drawing.Point(252, 5);
            this.pbnBtn3.Size = new System.Drawing.Size(0, 0);
            // 
            // pbnBtn2
            // 
            this.pbnBtn2.Location = new System.Drawing.Point(252, 5);
            this.pbnBtn2.Size = new System.Drawing.Size(0, 0);
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Location = new System.Drawing.Point(252, 5);
            this.pbnBtn1.Size = new System.Drawing.Size(85, 0);
            // 
            // pnlContent
            // 
            this.pnlContent.Size = new System.Drawing.Size(341, 196);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Size = new System.Drawing.Size(329, 66);
            // 
            // rtxRemark3
            // 
            this.rtxRemark3.Size = new System.Drawing.Size(223, 25);
            this.rtxRemark3.Text = "升级包文件压缩";
            // 
            // rtxRemark2
            // 
            this.rtxRemark2.Size = new System.Drawing.Size(249, 25);
            this.rtxRemark2.Text = "升级包压缩";
            // 
            // pbnBtn5
            // 
            this.pbnBtn5.Location = new System.Drawing.Point(252, 5);
            this.pbnBtn5.Size = new System.Drawing.Size(0, 0);
            // 
            // pbnBtn4
            // 
            this.pbnBtn4.Location = new System.Drawing.Point(252, 5);
            this.pbnBtn4.Size = new System.Drawing.Size(0, 0);
            // 
            // UCZIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCZIP";
            this.Size = new System.Drawing.Size(341, 196);
            this.pnlProgressbar.ResumeLayout(false);
            this.pbnButton.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

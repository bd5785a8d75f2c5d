/*
 * Base of the launcher's borderless forms: a title bar holding lblTitle and the minimize, maximize
 * and close panels, and the content panel pnlMainContent below it, which subclasses fill and size
 * in their designer code. The close panel calls CloseForm, which subclasses may override.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELDANOR.IR.Startup.Master
{
    public class FMaster : Form
    {
        /// <summary>
        /// Shows the form's title; FMain sets both this and the form's Text to the program name.
        /// </summary>
        protected Panel pnlTitle;
        protected Label lblTitle;
        protected Panel pnlMin;
        protected Panel pnlMax;
        protected Panel pnlClose;
        protected Panel pnlMainContent;

        public FMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        protected virtual void CloseForm()
        {
            // The close panel always goes through this method, so a subclass can ask before
            // closing, as FMain does.
            Close();
        }

        private void PnlMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void PnlMax_Click(object sender, EventArgs e)
        {
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void PnlClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void PnlButton_Paint(object sender, PaintEventArgs e)
        {
            var panel = (Panel)sender;
            // The glyph is the panel's Tag string, drawn in white. InitializeComponent sets a Tag
            // on each of the three caption panels.
            TextRenderer.DrawText(e.Graphics, (string)panel.Tag, panel.Font, panel.ClientRectangle, Color.White);
        }

        /// <summary>
        /// pnlMainContent is added before pnlTitle, so the title bar docks to the top first and the
        /// content fills the rest. The right-docked buttons read Min, Max, Close from left to
        /// right.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMin = new System.Windows.Forms.Panel();
            this.pnlMax = new System.Windows.Forms.Panel();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.pnlMainContent = new System.Windows.Forms.Panel();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(21, 160, 206);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.pnlMin);
            this.pnlTitle.Controls.Add(this.pnlMax);
            this.pnlTitle.Controls.Add(this.pnlClose);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(263, 39);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(8, 9);
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlMin
            // 
            this.pnlMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMin.Name = "pnlMin";
            this.pnlMin.Size = new System.Drawing.Size(30, 39);
            this.pnlMin.Tag = "—";
            this.pnlMin.Click += new System.EventHandler(this.PnlMin_Click);
            this.pnlMin.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlButton_Paint);
            // 
            // pnlMax
            // 
            this.pnlMax.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMax.Name = "pnlMax";
            this.pnlMax.Size = new System.Drawing.Size(30, 39);
            this.pnlMax.Tag = "□";
            this.pnlMax.Click += new System.EventHandler(this.PnlMax_Click);
            this.pnlMax.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlButton_Paint);
            // 
            // pnlClose
            // 
            this.pnlClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(30, 39);
            this.pnlClose.Tag = "×";
            this.pnlClose.Click += new System.EventHandler(this.PnlClose_Click);
            this.pnlClose.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlButton_Paint);
            // 
            // pnlMainContent
            // 
            this.pnlMainContent.BackColor = System.Drawing.Color.White;
            this.pnlMainContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContent.Name = "pnlMainContent";
            // 
            // FMaster
            // 
            this.BackColor = System.Drawing.Color.FromArgb(21, 160, 206);
            this.Controls.Add(this.pnlMainContent);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FMaster";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

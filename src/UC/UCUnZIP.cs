/*
 * A WinForms control that lets the user pick a .rar file, unpacks it into a folder named after the
 * file and opens that folder in Explorer if it holds files. BtnBrowse_Click puts the chosen path
 * into LblFilePath. BtnUnZip_Click reads that label as its only input, checks it and builds the
 * target folder. It then calls ZipHelper.DeCompress and then SearchFile, showing the progress
 * panel during the work. InitialLanguage registers Chinese/English text pairs and applies them to
 * the captions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;

namespace ELDANOR.IR.Startup.UC
{
    public class UCUnZIP : Master.UCUMaster
    {
        private System.ComponentModel.IContainer components;
        private Panel pnlFile;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private Label label1;
        private Panel panel4;
        private Panel panel3;
        private Label LblFilePath;
        private Button BtnBrowse;
        private Button BtnUnZip;

        public UCUnZIP()
        {
            InitializeComponent();
            // Clears the designer's sample path so that the empty check in BtnUnZip_Click blocks
            // unzipping until a file is chosen.
            LblFilePath.Text = "";
            // Docking lays out controls from the back of the z-order, so running these two calls
            // in this order leaves pnlTitle back-most and lays it out before pnlFile.
            pnlFile.SendToBack();
            pnlTitle.SendToBack();
            pnlProgressbar.Visible = false;
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.RestoreDirectory = true;
            dialog.Filter = "rar文件(*.rar)|*.rar";
            // The path is stored only on OK, so cancelling keeps the previous selection.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                LblFilePath.Text = dialog.FileName;
            }
        }

        private void BtnUnZip_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(LblFilePath.Text))
            {
                MessageHelper.ELDANORMessageBox("PleaseSelectFilePath", "请选择需要解压的压缩文件");
                return;
            }
            if (!File.Exists(LblFilePath.Text))
            {
                MessageHelper.ELDANORMessageBox("FileNotFound", "文件不存在");
                return;
            }

            this.pnlProgressbar.Visible = true;
            var filePath = Path.GetDirectoryName(LblFilePath.Text) + "\\" +
              Path.GetFileNameWithoutExtension(LblFilePath.Text) + "\\";
            ZipHelper.DeCompress(LblFilePath.Text, filePath);
            // This gets the same target folder as DeCompress, so it runs after extraction.
            ZipHelper.SearchFile(filePath, "ELDANOR_RAR_");

            BlockQueueHelper.QueueWrite(LanguageHelper.Language("UnzipCompleted", "解压完成"));
            this.pnlProgressbar.Visible = false;
            // GetFiles counts only top-level files, so a folder holding only subfolders is not
            // opened.
            if (Directory.GetFiles(filePath).Length >= 1)
            {
                // The trailing backslash is trimmed and the path quoted, so a path with spaces
                // reaches explorer as one argument.
                System.Diagnostics.Process.Start("explorer.exe", "\"" + filePath.TrimEnd('\\') + "\"");
            }
        }

        protected override void InitialLanguage()
        {
            base.InitialLanguage();
            // Each key gets Chinese and English text, and the Language(key, fallback) lookups
            // below and in BtnUnZip_Click read these keys.
            LanguageHelper.AddLanguage("PleaseSelectFilePath", "请选择需要解压的压缩文件", "Please select the compressed file to be unzipped");
            LanguageHelper.AddLanguage("UnzipCompleted", "解压完成", "Unzip completed");
            LanguageHelper.AddLanguage("FileNotFound", "文件不存在", "File not found");
            LanguageHelper.AddLanguage("UnZIP", "解压升级包", "Unzip upgrade package");
            LanguageHelper.AddLanguage("Browse", "浏览", "Browse");
            LanguageHelper.AddLanguage("Unzip", "解压", "Unzip");
            LanguageHelper.AddLanguage("UnZipFile", "解压文件", "Unzip file");
            LanguageHelper.AddLanguage("PleaseSelectUpgradePackage", "请选择需要解压的升级包", "Please select the upgrade package to be unzipped");

            BtnBrowse.Text = LanguageHelper.Language("Browse", "浏览");
            BtnUnZip.Text = LanguageHelper.Language("Unzip", "解压");
            this.Text = LanguageHelper.Language("UnZIP", "解压升级包");
            this.rtxRemark3.Text = LanguageHelper.Language("PleaseSelectUpgradePackage", "请选择需要解压的升级包");
            this.rtxRemark2.Text = LanguageHelper.Language("UnZIP", "解压升级包");
            this.lblState.Text = LanguageHelper.Language("PleaseSelectFilePath", "请选择需要解压的压缩文件");
            this.pnlTitle.Text = LanguageHelper.Language("UnZIP", "解压升级包");
            label1.Text = LanguageHelper.Language("UnZipFile", "解压文件");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has a fixed 100-pixel caption column, then the path label and the Browse
        /// button, while BtnUnZip goes into the inherited pbnBtn1.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFile = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel4 = new Panel();
            this.BtnBrowse = new Button();
            this.panel3 = new Panel();
            this.LblFilePath = new Label();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.BtnUnZip = new Button();
            this.pnlProgressbar.SuspendLayout();
            this.pbnButton.SuspendLayout();
            this.pbnBtn1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlFile.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // prgProgressbar
            // 
            this.prgProgressbar.Value = 98;
            // 
            // lblState
            // 
            this.lblState.Text = "解压中";
            // 
            // bgwWork
            // 
            this.bgwWork.WorkerReportsProgress = true;
            this.bgwWork.WorkerSupportsCancellation = true;
            // 
            // pnlProgressbar
            // 
            this.pnlProgressbar.Size = new Size(451, 252);
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Controls.Add(this.BtnUnZip);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.pnlFile);
            this.pnlContent.Controls.SetChildIndex(this.pnlTitle, 0);
            this.pnlContent.Controls.SetChildIndex(this.pnlFile, 0);
            // 
            // rtxRemark3
            // 
            this.rtxRemark3.Text = "请选择需要解压的升级包";
            // 
            // rtxRemark2
            // 
            this.rtxRemark2.Text = "解压升级包";
            // 
            // pnlFile
            // 
            this.pnlFile.Controls.Add(this.tableLayoutPanel1);
            this.pnlFile.Dock = DockStyle.Top;
            this.pnlFile.Location = new Point(6, 100);
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.Padding = new Padding(1, 1, 1, 3);
            this.pnlFile.Size = new Size(465, 49);
            this.pnlFile.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 73.69863F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.30137F));
            this.tableLayoutPanel1.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(463, 45);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.BtnBrowse);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(370, 4);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new Padding(5);
            this.panel4.Size = new Size(89, 37);
            this.panel4.TabIndex = 2;
            // 
            // BtnBrowse
            // 
            this.BtnBrowse.BackColor = Color.FromArgb(21, 160, 206);
            this.BtnBrowse.Dock = DockStyle.Fill;
            this.BtnBrowse.FlatAppearance.BorderSize = 0;
            this.BtnBrowse.FlatStyle = FlatStyle.Flat;
            this.BtnBrowse.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnBrowse.ForeColor = Color.White;
            this.BtnBrowse.ImeMode = ImeMode.NoControl;
            this.BtnBrowse.Location = new Point(5, 5);
            this.BtnBrowse.Margin = new Padding(2, 3, 2, 3);
            this.BtnBrowse.Name = "BtnBrowse";
            this.BtnBrowse.Size = new Size(79, 27);
            this.BtnBrowse.TabIndex = 62;
            this.BtnBrowse.Text = "浏览";
            this.BtnBrowse.UseVisualStyleBackColor = false;
            this.BtnBrowse.Click += new EventHandler(this.BtnBrowse_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.LblFilePath);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(105, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(258, 37);
            this.panel3.TabIndex = 1;
            // 
            // LblFilePath
            // 
            this.LblFilePath.AutoEllipsis = true;
            this.LblFilePath.Dock = DockStyle.Fill;
            this.LblFilePath.Font = new Font("微软雅黑", 8F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.LblFilePath.Location = new Point(0, 0);
            this.LblFilePath.Name = "LblFilePath";
            this.LblFilePath.Size = new Size(258, 37);
            this.LblFilePath.TabIndex = 0;
            this.LblFilePath.Text = "C:\\\\File.rar";
            this.LblFilePath.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(94, 37);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(94, 37);
            this.label1.TabIndex = 0;
            this.label1.Text = "解压文件";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // BtnUnZip
            // 
            this.BtnUnZip.BackColor = Color.FromArgb(84, 178, 15);
            this.BtnUnZip.Dock = DockStyle.Fill;
            this.BtnUnZip.FlatAppearance.BorderSize = 0;
            this.BtnUnZip.FlatStyle = FlatStyle.Flat;
            this.BtnUnZip.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnUnZip.ForeColor = Color.White;
            this.BtnUnZip.ImeMode = ImeMode.NoControl;
            this.BtnUnZip.Location = new Point(5, 5);
            this.BtnUnZip.Margin = new Padding(2, 3, 2, 3);
            this.BtnUnZip.Name = "BtnUnZip";
            this.BtnUnZip.Size = new Size(75, 32);
            this.BtnUnZip.TabIndex = 63;
            this.BtnUnZip.Text = "解压";
            this.BtnUnZip.UseVisualStyleBackColor = false;
            this.BtnUnZip.Click += new EventHandler(this.BtnUnZip_Click);
            // 
            // UCUnZIP
            // 
            this.AutoScaleDimensions = new SizeF(8F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "UCUnZIP";
            this.pnlProgressbar.ResumeLayout(false);
            this.pbnButton.ResumeLayout(false);
            this.pbnBtn1.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlFile.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

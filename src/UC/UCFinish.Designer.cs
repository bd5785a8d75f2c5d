using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Master;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Properties;

namespace ELDANOR.IR.Startup.UC
{
    public partial class UCFinish
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chbRun = new System.Windows.Forms.CheckBox();
            this.chbLnk = new System.Windows.Forms.CheckBox();
            this.btnFinish = new System.Windows.Forms.Button();
            this.chbSelfStart = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbnButton.SuspendLayout();
            this.pbnBtn1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Controls.Add(this.btnFinish);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.panel2);
            this.pnlContent.Controls.SetChildIndex(this.pnlTitle, 0);
            this.pnlContent.Controls.SetChildIndex(this.panel2, 0);
            // 
            // rtxRemark3
            // 
            this.rtxRemark3.Size = new System.Drawing.Size(359, 49);
            this.rtxRemark3.Text = "XXX已安装在您的系统。单击【完成】关闭此向导";
            // 
            // rtxRemark2
            // 
            this.rtxRemark2.Text = "正在完成 XXX 安装向导";
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(178)))), ((int)(((byte)(15)))));
            this.btnFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFinish.FlatAppearance.BorderSize = 0;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFinish.ForeColor = System.Drawing.Color.White;
            this.btnFinish.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFinish.Location = new System.Drawing.Point(5, 5);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 32);
            this.btnFinish.TabIndex = 61;
            this.btnFinish.Text = "完成";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
            // 
            // chbSelfStart
            // 
            this.chbSelfStart.AutoSize = true;
            this.chbSelfStart.Dock = System.Windows.Forms.DockStyle.Top;
            this.chbSelfStart.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chbSelfStart.Location = new System.Drawing.Point(50, 118);
            this.chbSelfStart.Name = "chbSelfStart";
            this.chbSelfStart.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.chbSelfStart.Size = new System.Drawing.Size(365, 39);
            this.chbSelfStart.TabIndex = 8;
            this.chbSelfStart.Text = "自启动";
            this.chbSelfStart.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chbSelfStart);
            this.panel2.Controls.Add(this.chbRun);
            this.panel2.Controls.Add(this.chbLnk);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(6, 97);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(50, 40, 50, 50);
            this.panel2.Size = new System.Drawing.Size(465, 206);
            this.panel2.TabIndex = 9;
            // 
            // chbRun
            // 
            this.chbRun.AutoSize = true;
            this.chbRun.Dock = System.Windows.Forms.DockStyle.Top;
            this.chbRun.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chbRun.Location = new System.Drawing.Point(50, 79);
            this.chbRun.Name = "chbRun";
            this.chbRun.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.chbRun.Size = new System.Drawing.Size(365, 39);
            this.chbRun.TabIndex = 6;
            this.chbRun.Text = "运行XXXX";
            this.chbRun.UseVisualStyleBackColor = true;
            // 
            // chbLnk
            // 
            this.chbLnk.AutoSize = true;
            this.chbLnk.Dock = System.Windows.Forms.DockStyle.Top;
            this.chbLnk.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chbLnk.Location = new System.Drawing.Point(50, 40);
            this.chbLnk.Name = "chbLnk";
            this.chbLnk.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.chbLnk.Size = new System.Drawing.Size(365, 39);
            this.chbLnk.TabIndex = 7;
            this.chbLnk.Text = "创建快捷方式";
            this.chbLnk.UseVisualStyleBackColor = true;
            // 
            // UCFinish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCFinish";
            this.pbnButton.ResumeLayout(false);
            this.pbnBtn1.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox chbRun;
        private System.Windows.Forms.CheckBox chbLnk;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.CheckBox chbSelfStart;
        private System.Windows.Forms.Panel panel2;
    }
}

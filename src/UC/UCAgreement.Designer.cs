using System;
using System.Drawing;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Master;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Properties;


namespace ELDANOR.IR.Startup.UC
{
    public partial class UCAgreement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAgreement));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.pnlRemark = new System.Windows.Forms.Panel();
            this.rtxRemark = new ELDANOR.IR.Startup.Master.RichTextBoxEx();
            this.rtxAgreement = new ELDANOR.IR.Startup.Master.RichTextBoxEx();
            this.btnBackStep = new System.Windows.Forms.Button();
            this.pbnButton.SuspendLayout();
            this.pbnBtn3.SuspendLayout();
            this.pbnBtn2.SuspendLayout();
            this.pbnBtn1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlRemark.SuspendLayout();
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
            this.pbnBtn2.Controls.Add(this.btnAccept);
            this.pbnBtn2.Location = new System.Drawing.Point(303, 5);
            this.pbnBtn2.Size = new System.Drawing.Size(85, 42);
            this.pbnBtn2.Visible = true;
            // 
            // pbnBtn1
            // 
            this.pbnBtn1.Controls.Add(this.btnCancel);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.rtxAgreement);
            this.pnlContent.Controls.Add(this.pnlRemark);
            this.pnlContent.Controls.SetChildIndex(this.pnlTitle, 0);
            this.pnlContent.Controls.SetChildIndex(this.pnlRemark, 0);
            this.pnlContent.Controls.SetChildIndex(this.rtxAgreement, 0);
            // 
            // rtxRemark3
            // 
            this.rtxRemark3.Text = "在安装 ELDANOR IIS站点部署 之前，请检阅授权条款";
            // 
            // rtxRemark2
            // 
            this.rtxRemark2.Text = "许可证协议";
            // 
            // pbnBtn5
            // 
            this.pbnBtn5.Location = new System.Drawing.Point(218, 5);
            // 
            // pbnBtn4
            // 
            this.pbnBtn4.Location = new System.Drawing.Point(218, 5);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(160)))), ((int)(((byte)(206)))));
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(5, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 58;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(178)))), ((int)(((byte)(15)))));
            this.btnAccept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAccept.Enabled = false;
            this.btnAccept.FlatAppearance.BorderSize = 0;
            this.btnAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccept.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAccept.ForeColor = System.Drawing.Color.White;
            this.btnAccept.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAccept.Location = new System.Drawing.Point(5, 5);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 32);
            this.btnAccept.TabIndex = 58;
            this.btnAccept.Text = "接受(5)";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.BtnAccept_Click);
            // 
            // pnlRemark
            // 
            this.pnlRemark.Controls.Add(this.rtxRemark);
            this.pnlRemark.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRemark.Location = new System.Drawing.Point(6, 271);
            this.pnlRemark.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Padding = new System.Windows.Forms.Padding(6, 7, 6, 0);
            this.pnlRemark.Size = new System.Drawing.Size(465, 32);
            this.pnlRemark.TabIndex = 6;
            // 
            // rtxRemark
            // 
            this.rtxRemark.BackColor = System.Drawing.Color.White;
            this.rtxRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxRemark.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtxRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxRemark.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxRemark.ForeColor = System.Drawing.Color.Black;
            this.rtxRemark.Location = new System.Drawing.Point(6, 7);
            this.rtxRemark.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rtxRemark.Name = "rtxRemark";
            this.rtxRemark.ReadOnly = true;
            this.rtxRemark.Size = new System.Drawing.Size(453, 25);
            this.rtxRemark.TabIndex = 2;
            this.rtxRemark.TabStop = false;
            this.rtxRemark.Text = "如果您接受协议中的条款，单击【接受】继续安装。";
            // 
            // rtxAgreement
            // 
            this.rtxAgreement.BackColor = System.Drawing.Color.White;
            this.rtxAgreement.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtxAgreement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxAgreement.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxAgreement.ForeColor = System.Drawing.Color.Gray;
            this.rtxAgreement.Location = new System.Drawing.Point(6, 100);
            this.rtxAgreement.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rtxAgreement.Name = "rtxAgreement";
            this.rtxAgreement.ReadOnly = true;
            this.rtxAgreement.Size = new System.Drawing.Size(465, 171);
            this.rtxAgreement.TabIndex = 7;
            this.rtxAgreement.TabStop = false;
            this.rtxAgreement.Text = resources.GetString("rtxAgreement.Text");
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
            this.btnBackStep.TabIndex = 63;
            this.btnBackStep.Text = "上一步";
            this.btnBackStep.UseVisualStyleBackColor = false;
            this.btnBackStep.Click += new System.EventHandler(this.btnBackStep_Click);
            // 
            // UCAgreement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCAgreement";
            this.pbnButton.ResumeLayout(false);
            this.pbnBtn3.ResumeLayout(false);
            this.pbnBtn2.ResumeLayout(false);
            this.pbnBtn1.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlRemark.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Panel pnlRemark;
        private RichTextBoxEx rtxRemark;
        private RichTextBoxEx rtxAgreement;
        private Button btnBackStep;
    }
}

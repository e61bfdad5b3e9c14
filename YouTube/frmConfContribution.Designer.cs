namespace YouTubeブログ投稿
{
    partial class frmConfContribution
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReg = new System.Windows.Forms.Button();
            this.grpInterval = new System.Windows.Forms.GroupBox();
            this.txtTime = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.grpInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTime)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(164, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 61;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(55, 108);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(82, 30);
            this.btnReg.TabIndex = 60;
            this.btnReg.Text = "登録";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // grpInterval
            // 
            this.grpInterval.Controls.Add(this.txtTime);
            this.grpInterval.Controls.Add(this.label3);
            this.grpInterval.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpInterval.Location = new System.Drawing.Point(12, 12);
            this.grpInterval.Name = "grpInterval";
            this.grpInterval.Size = new System.Drawing.Size(295, 78);
            this.grpInterval.TabIndex = 59;
            this.grpInterval.TabStop = false;
            this.grpInterval.Text = "投稿間隔　タイマー設定";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(87, 38);
            this.txtTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.txtTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtTime.Name = "txtTime";
            this.txtTime.ReadOnly = true;
            this.txtTime.Size = new System.Drawing.Size(62, 19);
            this.txtTime.TabIndex = 83;
            this.txtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTime.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(155, 38);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(63, 20);
            this.label3.TabIndex = 82;
            this.label3.Text = "分毎";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmConfContribution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(319, 144);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.grpInterval);
            this.Name = "frmConfContribution";
            this.Text = "自動投稿設定";
            this.Load += new System.EventHandler(this.frmConfContribution_Load);
            this.grpInterval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTime)).EndInit();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.GroupBox grpInterval;
        public System.Windows.Forms.Label label3;
        internal System.Windows.Forms.NumericUpDown txtTime;
    }
}

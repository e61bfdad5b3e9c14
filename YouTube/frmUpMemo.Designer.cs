namespace YouTubeブログ投稿
{
    partial class frmUpMemo
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblb08 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.lblb05 = new System.Windows.Forms.Label();
            this.lblb02 = new System.Windows.Forms.Label();
            this.lblb04 = new System.Windows.Forms.Label();
            this.lblb03 = new System.Windows.Forms.Label();
            this.lblb01 = new System.Windows.Forms.Label();
            this.lblbsiteNm = new System.Windows.Forms.Label();
            this.lblbsiteUrl = new System.Windows.Forms.Label();
            this.lblUsers = new System.Windows.Forms.Label();
            this.lblPasss = new System.Windows.Forms.Label();
            this.lblBid = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblb06 = new System.Windows.Forms.Label();
            this.lblBUrl = new System.Windows.Forms.Label();
            this.lblb07 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            this.btnUpdate.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.btnUpdate.Location = new System.Drawing.Point(97, 339);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "変更";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.btnCancel.Location = new System.Drawing.Point(200, 339);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblb08
            // 
            this.lblb08.AutoEllipsis = true;
            this.lblb08.BackColor = System.Drawing.SystemColors.Control;
            this.lblb08.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblb08.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblb08.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblb08.Location = new System.Drawing.Point(11, 276);
            this.lblb08.Name = "lblb08";
            this.lblb08.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblb08.Size = new System.Drawing.Size(39, 20);
            this.lblb08.TabIndex = 132;
            this.lblb08.Text = "備考";
            this.lblb08.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMemo
            // 
            this.txtMemo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMemo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMemo.Location = new System.Drawing.Point(63, 276);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(294, 20);
            this.txtMemo.TabIndex = 131;
            // 
            // lblb05
            // 
            this.lblb05.BackColor = System.Drawing.SystemColors.Control;
            this.lblb05.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblb05.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblb05.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblb05.Location = new System.Drawing.Point(9, 164);
            this.lblb05.Name = "lblb05";
            this.lblb05.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblb05.Size = new System.Drawing.Size(102, 20);
            this.lblb05.TabIndex = 138;
            this.lblb05.Text = "ブログID";
            this.lblb05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblb02
            // 
            this.lblb02.BackColor = System.Drawing.SystemColors.Control;
            this.lblb02.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblb02.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblb02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblb02.Location = new System.Drawing.Point(9, 53);
            this.lblb02.Name = "lblb02";
            this.lblb02.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblb02.Size = new System.Drawing.Size(102, 20);
            this.lblb02.TabIndex = 137;
            this.lblb02.Text = "投稿先URL";
            this.lblb02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblb02.Click += new System.EventHandler(this.label3_Click);
            // 
            // lblb04
            // 
            this.lblb04.BackColor = System.Drawing.SystemColors.Control;
            this.lblb04.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblb04.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblb04.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblb04.Location = new System.Drawing.Point(9, 127);
            this.lblb04.Name = "lblb04";
            this.lblb04.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblb04.Size = new System.Drawing.Size(102, 20);
            this.lblb04.TabIndex = 136;
            this.lblb04.Text = "パスワード";
            this.lblb04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblb03
            // 
            this.lblb03.BackColor = System.Drawing.SystemColors.Control;
            this.lblb03.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblb03.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblb03.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblb03.Location = new System.Drawing.Point(9, 90);
            this.lblb03.Name = "lblb03";
            this.lblb03.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblb03.Size = new System.Drawing.Size(102, 20);
            this.lblb03.TabIndex = 135;
            this.lblb03.Text = "ユーザー名";
            this.lblb03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblb01
            // 
            this.lblb01.BackColor = System.Drawing.SystemColors.Control;
            this.lblb01.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblb01.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblb01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblb01.Location = new System.Drawing.Point(9, 16);
            this.lblb01.Name = "lblb01";
            this.lblb01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblb01.Size = new System.Drawing.Size(102, 20);
            this.lblb01.TabIndex = 134;
            this.lblb01.Text = "ブログサービスサイト";
            this.lblb01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblbsiteNm
            // 
            this.lblbsiteNm.BackColor = System.Drawing.SystemColors.Control;
            this.lblbsiteNm.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblbsiteNm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblbsiteNm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblbsiteNm.Location = new System.Drawing.Point(117, 16);
            this.lblbsiteNm.Name = "lblbsiteNm";
            this.lblbsiteNm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblbsiteNm.Size = new System.Drawing.Size(240, 20);
            this.lblbsiteNm.TabIndex = 139;
            this.lblbsiteNm.Text = "lblbsiteNm";
            this.lblbsiteNm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblbsiteUrl
            // 
            this.lblbsiteUrl.BackColor = System.Drawing.SystemColors.Control;
            this.lblbsiteUrl.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblbsiteUrl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblbsiteUrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblbsiteUrl.Location = new System.Drawing.Point(117, 53);
            this.lblbsiteUrl.Name = "lblbsiteUrl";
            this.lblbsiteUrl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblbsiteUrl.Size = new System.Drawing.Size(240, 20);
            this.lblbsiteUrl.TabIndex = 140;
            this.lblbsiteUrl.Text = "lblbsiteUrl";
            this.lblbsiteUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUsers
            // 
            this.lblUsers.BackColor = System.Drawing.SystemColors.Control;
            this.lblUsers.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUsers.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUsers.Location = new System.Drawing.Point(117, 90);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUsers.Size = new System.Drawing.Size(240, 20);
            this.lblUsers.TabIndex = 141;
            this.lblUsers.Text = "lblUser";
            this.lblUsers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPasss
            // 
            this.lblPasss.BackColor = System.Drawing.SystemColors.Control;
            this.lblPasss.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPasss.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPasss.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPasss.Location = new System.Drawing.Point(117, 127);
            this.lblPasss.Name = "lblPasss";
            this.lblPasss.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPasss.Size = new System.Drawing.Size(240, 20);
            this.lblPasss.TabIndex = 142;
            this.lblPasss.Text = "lblPass";
            this.lblPasss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBid
            // 
            this.lblBid.BackColor = System.Drawing.SystemColors.Control;
            this.lblBid.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBid.Location = new System.Drawing.Point(117, 164);
            this.lblBid.Name = "lblBid";
            this.lblBid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBid.Size = new System.Drawing.Size(240, 20);
            this.lblBid.TabIndex = 143;
            this.lblBid.Text = "lblBid";
            this.lblBid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(117, 201);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitle.Size = new System.Drawing.Size(240, 20);
            this.lblTitle.TabIndex = 145;
            this.lblTitle.Text = "lblTitle";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblb06
            // 
            this.lblb06.BackColor = System.Drawing.SystemColors.Control;
            this.lblb06.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblb06.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblb06.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblb06.Location = new System.Drawing.Point(9, 201);
            this.lblb06.Name = "lblb06";
            this.lblb06.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblb06.Size = new System.Drawing.Size(102, 20);
            this.lblb06.TabIndex = 144;
            this.lblb06.Text = "ブログタイトル";
            this.lblb06.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBUrl
            // 
            this.lblBUrl.BackColor = System.Drawing.SystemColors.Control;
            this.lblBUrl.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBUrl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBUrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBUrl.Location = new System.Drawing.Point(117, 238);
            this.lblBUrl.Name = "lblBUrl";
            this.lblBUrl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBUrl.Size = new System.Drawing.Size(240, 20);
            this.lblBUrl.TabIndex = 147;
            this.lblBUrl.Text = "lblBUrl";
            this.lblBUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblb07
            // 
            this.lblb07.BackColor = System.Drawing.SystemColors.Control;
            this.lblb07.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblb07.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblb07.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblb07.Location = new System.Drawing.Point(9, 238);
            this.lblb07.Name = "lblb07";
            this.lblb07.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblb07.Size = new System.Drawing.Size(102, 20);
            this.lblb07.TabIndex = 146;
            this.lblb07.Text = "ブログURL";
            this.lblb07.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmUpMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 371);
            this.Controls.Add(this.lblBUrl);
            this.Controls.Add(this.lblb07);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblb06);
            this.Controls.Add(this.lblBid);
            this.Controls.Add(this.lblPasss);
            this.Controls.Add(this.lblUsers);
            this.Controls.Add(this.lblbsiteUrl);
            this.Controls.Add(this.lblbsiteNm);
            this.Controls.Add(this.lblb05);
            this.Controls.Add(this.lblb02);
            this.Controls.Add(this.lblb04);
            this.Controls.Add(this.lblb03);
            this.Controls.Add(this.lblb01);
            this.Controls.Add(this.lblb08);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpMemo";
            this.Text = "[備考]変更";
            this.Load += new System.EventHandler(this.frmUpMemo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Label lblb08;
        private System.Windows.Forms.TextBox txtMemo;
        public System.Windows.Forms.Label lblb05;
        public System.Windows.Forms.Label lblb02;
        public System.Windows.Forms.Label lblb04;
        public System.Windows.Forms.Label lblb03;
        public System.Windows.Forms.Label lblb01;
        public System.Windows.Forms.Label lblbsiteNm;
        public System.Windows.Forms.Label lblbsiteUrl;
        public System.Windows.Forms.Label lblUsers;
        public System.Windows.Forms.Label lblPasss;
        public System.Windows.Forms.Label lblBid;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblb06;
        public System.Windows.Forms.Label lblBUrl;
        public System.Windows.Forms.Label lblb07;
    }
}

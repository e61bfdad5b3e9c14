namespace YouTubeブログ投稿 {
    partial class frmBsiteReg {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.label23 = new System.Windows.Forms.Label();
            this.cboBSsite = new System.Windows.Forms.ComboBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblPass = new System.Windows.Forms.Label();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.lblId = new System.Windows.Forms.Label();
            this.lblBSurl = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.grdBlog = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlMsg = new System.Windows.Forms.Panel();
            this.lblNewsMsg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEndPoint = new System.Windows.Forms.TextBox();
            this.lblApiType = new System.Windows.Forms.Label();
            this.btnSiteConfirm = new System.Windows.Forms.Button();
            this.btnGetInfo = new System.Windows.Forms.Button();
            this.btnSiteReg = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdBlog)).BeginInit();
            this.pnlMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label23.Cursor = System.Windows.Forms.Cursors.Default;
            this.label23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label23.Location = new System.Drawing.Point(14, 21);
            this.label23.Name = "label23";
            this.label23.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label23.Size = new System.Drawing.Size(103, 20);
            this.label23.TabIndex = 105;
            this.label23.Text = "ブログサービスサイト";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboBSsite
            // 
            this.cboBSsite.FormattingEnabled = true;
            this.cboBSsite.Location = new System.Drawing.Point(135, 21);
            this.cboBSsite.Name = "cboBSsite";
            this.cboBSsite.Size = new System.Drawing.Size(243, 20);
            this.cboBSsite.TabIndex = 0;
            this.cboBSsite.SelectedIndexChanged += new System.EventHandler(this.cboBSsite_SelectedIndexChanged);
            // 
            // lblUser
            // 
            this.lblUser.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.lblUser.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUser.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUser.Location = new System.Drawing.Point(14, 96);
            this.lblUser.Name = "lblUser";
            this.lblUser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUser.Size = new System.Drawing.Size(115, 20);
            this.lblUser.TabIndex = 115;
            this.lblUser.Text = "ユーザー名";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUser
            // 
            this.txtUser.Enabled = false;
            this.txtUser.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUser.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUser.Location = new System.Drawing.Point(135, 96);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(218, 20);
            this.txtUser.TabIndex = 2;
            // 
            // lblPass
            // 
            this.lblPass.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.lblPass.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPass.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPass.Location = new System.Drawing.Point(14, 138);
            this.lblPass.Name = "lblPass";
            this.lblPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPass.Size = new System.Drawing.Size(103, 20);
            this.lblPass.TabIndex = 117;
            this.lblPass.Text = "パスワード";
            this.lblPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPass
            // 
            this.txtPass.Enabled = false;
            this.txtPass.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPass.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPass.Location = new System.Drawing.Point(135, 138);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(218, 20);
            this.txtPass.TabIndex = 3;
            // 
            // lblId
            // 
            this.lblId.BackColor = System.Drawing.SystemColors.Control;
            this.lblId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblId.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblId.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblId.Location = new System.Drawing.Point(453, 115);
            this.lblId.Name = "lblId";
            this.lblId.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblId.Size = new System.Drawing.Size(33, 20);
            this.lblId.TabIndex = 121;
            this.lblId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblId.Visible = false;
            // 
            // lblBSurl
            // 
            this.lblBSurl.BackColor = System.Drawing.SystemColors.Control;
            this.lblBSurl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBSurl.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBSurl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSurl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBSurl.Location = new System.Drawing.Point(486, 32);
            this.lblBSurl.Name = "lblBSurl";
            this.lblBSurl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBSurl.Size = new System.Drawing.Size(33, 20);
            this.lblBSurl.TabIndex = 122;
            this.lblBSurl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBSurl.Visible = false;
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDate.Location = new System.Drawing.Point(486, 81);
            this.lblDate.Name = "lblDate";
            this.lblDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDate.Size = new System.Drawing.Size(77, 20);
            this.lblDate.TabIndex = 123;
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDate.Visible = false;
            // 
            // grdBlog
            // 
            this.grdBlog.ColumnInfo = "10,1,0,0,0,80,Columns:";
            this.grdBlog.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdBlog.Location = new System.Drawing.Point(17, 224);
            this.grdBlog.Name = "grdBlog";
            this.grdBlog.Rows.DefaultSize = 16;
            this.grdBlog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdBlog.Size = new System.Drawing.Size(546, 182);
            this.grdBlog.TabIndex = 125;
            // 
            // pnlMsg
            // 
            this.pnlMsg.BackColor = System.Drawing.Color.AntiqueWhite;
            this.pnlMsg.Controls.Add(this.lblNewsMsg);
            this.pnlMsg.Location = new System.Drawing.Point(97, 272);
            this.pnlMsg.Name = "pnlMsg";
            this.pnlMsg.Size = new System.Drawing.Size(367, 100);
            this.pnlMsg.TabIndex = 126;
            this.pnlMsg.Tag = "";
            this.pnlMsg.Visible = false;
            // 
            // lblNewsMsg
            // 
            this.lblNewsMsg.AutoSize = true;
            this.lblNewsMsg.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNewsMsg.Location = new System.Drawing.Point(104, 43);
            this.lblNewsMsg.Name = "lblNewsMsg";
            this.lblNewsMsg.Size = new System.Drawing.Size(181, 15);
            this.lblNewsMsg.TabIndex = 1;
            this.lblNewsMsg.Text = "ブログ登録情報　取得中です";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(14, 56);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(103, 20);
            this.label1.TabIndex = 128;
            this.label1.Text = "投稿先URL";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEndPoint
            // 
            this.txtEndPoint.Enabled = false;
            this.txtEndPoint.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEndPoint.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEndPoint.Location = new System.Drawing.Point(135, 56);
            this.txtEndPoint.Name = "txtEndPoint";
            this.txtEndPoint.Size = new System.Drawing.Size(243, 20);
            this.txtEndPoint.TabIndex = 1;
            // 
            // lblApiType
            // 
            this.lblApiType.BackColor = System.Drawing.SystemColors.Control;
            this.lblApiType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblApiType.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblApiType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApiType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblApiType.Location = new System.Drawing.Point(509, 115);
            this.lblApiType.Name = "lblApiType";
            this.lblApiType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblApiType.Size = new System.Drawing.Size(33, 20);
            this.lblApiType.TabIndex = 132;
            this.lblApiType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblApiType.Visible = false;
            // 
            // btnSiteConfirm
            // 
            this.btnSiteConfirm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSiteConfirm.Location = new System.Drawing.Point(384, 18);
            this.btnSiteConfirm.Name = "btnSiteConfirm";
            this.btnSiteConfirm.Size = new System.Drawing.Size(72, 27);
            this.btnSiteConfirm.TabIndex = 133;
            this.btnSiteConfirm.Text = "サイト確認";
            this.btnSiteConfirm.UseVisualStyleBackColor = true;
            this.btnSiteConfirm.Click += new System.EventHandler(this.btnSiteConfirm_Click);
            // 
            // btnGetInfo
            // 
            this.btnGetInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGetInfo.Location = new System.Drawing.Point(186, 179);
            this.btnGetInfo.Name = "btnGetInfo";
            this.btnGetInfo.Size = new System.Drawing.Size(175, 27);
            this.btnGetInfo.TabIndex = 134;
            this.btnGetInfo.Text = "ブログ登録情報　取得";
            this.btnGetInfo.UseVisualStyleBackColor = true;
            this.btnGetInfo.Click += new System.EventHandler(this.btnGetInfo_Click);
            // 
            // btnSiteReg
            // 
            this.btnSiteReg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSiteReg.Location = new System.Drawing.Point(186, 424);
            this.btnSiteReg.Name = "btnSiteReg";
            this.btnSiteReg.Size = new System.Drawing.Size(85, 27);
            this.btnSiteReg.TabIndex = 135;
            this.btnSiteReg.Text = "登録";
            this.btnSiteReg.UseVisualStyleBackColor = true;
            this.btnSiteReg.Click += new System.EventHandler(this.btnSiteReg_Click);
            // 
            // btnClose
            // 
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(297, 425);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 27);
            this.btnClose.TabIndex = 136;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBsiteReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(586, 464);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSiteReg);
            this.Controls.Add(this.btnGetInfo);
            this.Controls.Add(this.btnSiteConfirm);
            this.Controls.Add(this.lblApiType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEndPoint);
            this.Controls.Add(this.pnlMsg);
            this.Controls.Add(this.grdBlog);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblBSurl);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.lblPass);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.cboBSsite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBsiteReg";
            this.Text = "ブログサイト登録";
            this.Load += new System.EventHandler(this.frmBsiteReg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdBlog)).EndInit();
            this.pnlMsg.ResumeLayout(false);
            this.pnlMsg.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboBSsite;
        public System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUser;
        public System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.TextBox txtPass;
        public System.Windows.Forms.Label lblId;
        public System.Windows.Forms.Label lblBSurl;
        public System.Windows.Forms.Label lblDate;
        private C1.Win.C1FlexGrid.C1FlexGrid grdBlog;
        private System.Windows.Forms.Panel pnlMsg;
        private System.Windows.Forms.Label lblNewsMsg;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEndPoint;
        public System.Windows.Forms.Label lblApiType;
        private System.Windows.Forms.Button btnSiteConfirm;
        private System.Windows.Forms.Button btnGetInfo;
        private System.Windows.Forms.Button btnSiteReg;
        private System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.Label label23;
    }
}

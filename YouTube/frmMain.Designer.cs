namespace YouTubeブログ投稿
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            this.mnsMain = new System.Windows.Forms.MenuStrip();
            this.mnuBsiteList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPingConf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfAff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfFree = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfContribution = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStartForm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.btnPost = new System.Windows.Forms.Button();
            this.btnAuto = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.tmrAuto = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // mnsMain
            // 
            this.mnsMain.Location = new System.Drawing.Point(0, 0);
            this.mnsMain.Name = "mnsMain";
            this.mnsMain.Size = new System.Drawing.Size(760, 24);
            this.mnsMain.TabIndex = 0;
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBsiteList,
            this.mnuPingConf,
            this.mnuConfAff,
            this.mnuConfTitle,
            this.mnuConfFree,
            this.mnuConfContribution,
            this.mnuStartForm,
            this.mnuExit});
            // 
            // mnuBsiteList
            // 
            this.mnuBsiteList.Name = "mnuBsiteList";
            this.mnuBsiteList.Text = "ブログ一覧";
            this.mnuBsiteList.Click += new System.EventHandler(this.mnuBsiteList_Click);
            // 
            // mnuPingConf
            // 
            this.mnuPingConf.Name = "mnuPingConf";
            this.mnuPingConf.Text = "Ping送信先";
            this.mnuPingConf.Click += new System.EventHandler(this.mnuPingConf_Click);
            // 
            // mnuConfAff
            // 
            this.mnuConfAff.Name = "mnuConfAff";
            this.mnuConfAff.Text = "アフィリエイト設定";
            this.mnuConfAff.Click += new System.EventHandler(this.mnuConfAff_Click);
            // 
            // mnuConfTitle
            // 
            this.mnuConfTitle.Name = "mnuConfTitle";
            this.mnuConfTitle.Text = "タイトル設定";
            this.mnuConfTitle.Click += new System.EventHandler(this.mnuConfTitle_Click);
            // 
            // mnuConfFree
            // 
            this.mnuConfFree.Name = "mnuConfFree";
            this.mnuConfFree.Text = "自由文設定";
            this.mnuConfFree.Click += new System.EventHandler(this.mnuConfFree_Click);
            // 
            // mnuConfContribution
            // 
            this.mnuConfContribution.Name = "mnuConfContribution";
            this.mnuConfContribution.Text = "自動投稿設定";
            this.mnuConfContribution.Click += new System.EventHandler(this.mnuConfContribution_Click);
            // 
            // mnuStartForm
            // 
            this.mnuStartForm.Name = "mnuStartForm";
            this.mnuStartForm.Text = "ID設定・商品検索";
            this.mnuStartForm.Click += new System.EventHandler(this.mnuStartForm_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "終了";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // lblKeyword
            // 
            this.lblKeyword.Location = new System.Drawing.Point(12, 43);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(70, 19);
            this.lblKeyword.TabIndex = 9;
            this.lblKeyword.Text = "キーワード";
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(88, 40);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(300, 19);
            this.txtKeyword.TabIndex = 10;
            // 
            // btnPost
            // 
            this.btnPost.Location = new System.Drawing.Point(400, 36);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(90, 27);
            this.btnPost.TabIndex = 11;
            this.btnPost.Text = "投稿";
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnAuto
            // 
            this.btnAuto.Location = new System.Drawing.Point(500, 36);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(130, 27);
            this.btnAuto.TabIndex = 12;
            this.btnAuto.Text = "自動投稿開始";
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(12, 72);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(736, 300);
            this.txtResult.TabIndex = 13;
            this.txtResult.Multiline = true;
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // tmrAuto
            // 
            this.tmrAuto.Tick += new System.EventHandler(this.tmrAuto_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 384);
            this.Controls.Add(this.mnsMain);
            this.Controls.Add(this.lblKeyword);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.txtResult);
            this.MainMenuStrip = this.mnsMain;
            this.Name = "frmMain";
            this.Text = "YouTubeブログ投稿";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip mnsMain;
        private System.Windows.Forms.ToolStripMenuItem mnuBsiteList;
        private System.Windows.Forms.ToolStripMenuItem mnuPingConf;
        private System.Windows.Forms.ToolStripMenuItem mnuConfAff;
        private System.Windows.Forms.ToolStripMenuItem mnuConfTitle;
        private System.Windows.Forms.ToolStripMenuItem mnuConfFree;
        private System.Windows.Forms.ToolStripMenuItem mnuConfContribution;
        private System.Windows.Forms.ToolStripMenuItem mnuStartForm;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.Label lblKeyword;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Button btnAuto;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.Timer tmrAuto;
    }
}

namespace YouTubeブログ投稿
{
    partial class StartForm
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
            this.tab_Contoroller = new System.Windows.Forms.TabControl();
            this.tabRegist = new System.Windows.Forms.TabPage();
            this.tabId = new System.Windows.Forms.TabPage();
            this.tabAd = new System.Windows.Forms.TabPage();
            this.tabBlog = new System.Windows.Forms.TabPage();
            this.tabYoutube = new System.Windows.Forms.TabPage();
            this.lblRegistBody = new System.Windows.Forms.Label();
            this.txtRegistBody = new System.Windows.Forms.TextBox();
            this.lblvariable_ad_id = new System.Windows.Forms.Label();
            this.variable_ad_id = new System.Windows.Forms.TextBox();
            this.lblvariable_mod_src = new System.Windows.Forms.Label();
            this.variable_mod_src = new System.Windows.Forms.TextBox();
            this.lblvariable_ad_narrow_area = new System.Windows.Forms.Label();
            this.variable_ad_narrow_area = new System.Windows.Forms.TextBox();
            this.lblvariable_encoding_area = new System.Windows.Forms.Label();
            this.variable_encoding_area = new System.Windows.Forms.TextBox();
            this.lblvariable_rakuten_loginid = new System.Windows.Forms.Label();
            this.variable_rakuten_loginid = new System.Windows.Forms.TextBox();
            this.lblvariable_rakuten_password = new System.Windows.Forms.Label();
            this.variable_rakuten_password = new System.Windows.Forms.TextBox();
            this.lblvariable_rakuten_loginurl = new System.Windows.Forms.Label();
            this.variable_rakuten_loginurl = new System.Windows.Forms.TextBox();
            this.lblvariable_ad_urltext = new System.Windows.Forms.Label();
            this.variable_ad_urltext = new System.Windows.Forms.TextBox();
            this.lblvariable_ad_linkurl = new System.Windows.Forms.Label();
            this.variable_ad_linkurl = new System.Windows.Forms.TextBox();
            this.lblListBox1 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.lblListBox2 = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.lblListBox3 = new System.Windows.Forms.Label();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.registButton = new System.Windows.Forms.Button();
            this.lbltxt_field_emailmark = new System.Windows.Forms.Label();
            this.txt_field_emailmark = new System.Windows.Forms.TextBox();
            this.lbltxt_field_idmark = new System.Windows.Forms.Label();
            this.txt_field_idmark = new System.Windows.Forms.TextBox();
            this.lbltxt_field_amzn = new System.Windows.Forms.Label();
            this.txt_field_amzn = new System.Windows.Forms.TextBox();
            this.lbltxt_devel_id = new System.Windows.Forms.Label();
            this.txt_devel_id = new System.Windows.Forms.TextBox();
            this.lbltxt_afri_id = new System.Windows.Forms.Label();
            this.txt_afri_id = new System.Windows.Forms.TextBox();
            this.lbltxt_yahoo_appid = new System.Windows.Forms.Label();
            this.txt_yahoo_appid = new System.Windows.Forms.TextBox();
            this.chk_disp_price = new System.Windows.Forms.CheckBox();
            this.nextButton = new System.Windows.Forms.Button();
            this.lbl_ad_serch = new System.Windows.Forms.Label();
            this.txt_ad_serch = new System.Windows.Forms.TextBox();
            this.lbl_ad_url = new System.Windows.Forms.Label();
            this.txt_ad_url = new System.Windows.Forms.TextBox();
            this.txt_ad_asin = new System.Windows.Forms.TextBox();
            this.mgrid_ad_result = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblInputBlogId = new System.Windows.Forms.Label();
            this.txtInputBlogId = new System.Windows.Forms.TextBox();
            this.lblPassWard = new System.Windows.Forms.Label();
            this.txtPassWard = new System.Windows.Forms.TextBox();
            this.btnGetBlogIds = new System.Windows.Forms.Button();
            this.blogUpdateCheck = new System.Windows.Forms.CheckBox();
            this.cmbBlog = new System.Windows.Forms.ComboBox();
            this.btnBlogView = new System.Windows.Forms.Button();
            this.blogView = new System.Windows.Forms.WebBrowser();
            this.lblLinkField = new System.Windows.Forms.Label();
            this.linkField = new System.Windows.Forms.TextBox();
            this.thumbnail = new System.Windows.Forms.PictureBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.tab_Contoroller.SuspendLayout();
            this.tabRegist.SuspendLayout();
            this.tabId.SuspendLayout();
            this.tabAd.SuspendLayout();
            this.tabBlog.SuspendLayout();
            this.tabYoutube.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mgrid_ad_result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thumbnail)).BeginInit();
            this.SuspendLayout();
            // 
            // tab_Contoroller
            // 
            this.tab_Contoroller.Controls.Add(this.tabRegist);
            this.tab_Contoroller.Controls.Add(this.tabId);
            this.tab_Contoroller.Controls.Add(this.tabAd);
            this.tab_Contoroller.Controls.Add(this.tabBlog);
            this.tab_Contoroller.Controls.Add(this.tabYoutube);
            this.tab_Contoroller.Location = new System.Drawing.Point(8, 8);
            this.tab_Contoroller.Name = "tab_Contoroller";
            this.tab_Contoroller.SelectedIndex = 0;
            this.tab_Contoroller.Size = new System.Drawing.Size(776, 426);
            this.tab_Contoroller.TabIndex = 0;
            this.tab_Contoroller.SelectedIndexChanged += new System.EventHandler(this.Tab_ContorollerSelectionChanged);
            // 
            // tabRegist
            // 
            this.tabRegist.Controls.Add(this.lblRegistBody);
            this.tabRegist.Controls.Add(this.txtRegistBody);
            this.tabRegist.Controls.Add(this.lblvariable_ad_id);
            this.tabRegist.Controls.Add(this.variable_ad_id);
            this.tabRegist.Controls.Add(this.lblvariable_mod_src);
            this.tabRegist.Controls.Add(this.variable_mod_src);
            this.tabRegist.Controls.Add(this.lblvariable_ad_narrow_area);
            this.tabRegist.Controls.Add(this.variable_ad_narrow_area);
            this.tabRegist.Controls.Add(this.lblvariable_encoding_area);
            this.tabRegist.Controls.Add(this.variable_encoding_area);
            this.tabRegist.Controls.Add(this.lblvariable_rakuten_loginid);
            this.tabRegist.Controls.Add(this.variable_rakuten_loginid);
            this.tabRegist.Controls.Add(this.lblvariable_rakuten_password);
            this.tabRegist.Controls.Add(this.variable_rakuten_password);
            this.tabRegist.Controls.Add(this.lblvariable_rakuten_loginurl);
            this.tabRegist.Controls.Add(this.variable_rakuten_loginurl);
            this.tabRegist.Controls.Add(this.lblvariable_ad_urltext);
            this.tabRegist.Controls.Add(this.variable_ad_urltext);
            this.tabRegist.Controls.Add(this.lblvariable_ad_linkurl);
            this.tabRegist.Controls.Add(this.variable_ad_linkurl);
            this.tabRegist.Controls.Add(this.lblListBox1);
            this.tabRegist.Controls.Add(this.listBox1);
            this.tabRegist.Controls.Add(this.lblListBox2);
            this.tabRegist.Controls.Add(this.listBox2);
            this.tabRegist.Controls.Add(this.lblListBox3);
            this.tabRegist.Controls.Add(this.listBox3);
            this.tabRegist.Controls.Add(this.registButton);
            this.tabRegist.Name = "tabRegist";
            this.tabRegist.TabIndex = 0;
            this.tabRegist.Text = "登録";
            this.tabRegist.UseVisualStyleBackColor = true;
            // 
            // tabId
            // 
            this.tabId.Controls.Add(this.lbltxt_field_emailmark);
            this.tabId.Controls.Add(this.txt_field_emailmark);
            this.tabId.Controls.Add(this.lbltxt_field_idmark);
            this.tabId.Controls.Add(this.txt_field_idmark);
            this.tabId.Controls.Add(this.lbltxt_field_amzn);
            this.tabId.Controls.Add(this.txt_field_amzn);
            this.tabId.Controls.Add(this.lbltxt_devel_id);
            this.tabId.Controls.Add(this.txt_devel_id);
            this.tabId.Controls.Add(this.lbltxt_afri_id);
            this.tabId.Controls.Add(this.txt_afri_id);
            this.tabId.Controls.Add(this.lbltxt_yahoo_appid);
            this.tabId.Controls.Add(this.txt_yahoo_appid);
            this.tabId.Controls.Add(this.chk_disp_price);
            this.tabId.Controls.Add(this.nextButton);
            this.tabId.Name = "tabId";
            this.tabId.TabIndex = 1;
            this.tabId.Text = "ID設定";
            this.tabId.UseVisualStyleBackColor = true;
            // 
            // tabAd
            // 
            this.tabAd.Controls.Add(this.lbl_ad_serch);
            this.tabAd.Controls.Add(this.txt_ad_serch);
            this.tabAd.Controls.Add(this.lbl_ad_url);
            this.tabAd.Controls.Add(this.txt_ad_url);
            this.tabAd.Controls.Add(this.txt_ad_asin);
            this.tabAd.Controls.Add(this.mgrid_ad_result);
            this.tabAd.Name = "tabAd";
            this.tabAd.TabIndex = 2;
            this.tabAd.Text = "商品検索";
            this.tabAd.UseVisualStyleBackColor = true;
            // 
            // tabBlog
            // 
            this.tabBlog.Controls.Add(this.lblInputBlogId);
            this.tabBlog.Controls.Add(this.txtInputBlogId);
            this.tabBlog.Controls.Add(this.lblPassWard);
            this.tabBlog.Controls.Add(this.txtPassWard);
            this.tabBlog.Controls.Add(this.btnGetBlogIds);
            this.tabBlog.Controls.Add(this.blogUpdateCheck);
            this.tabBlog.Controls.Add(this.cmbBlog);
            this.tabBlog.Controls.Add(this.btnBlogView);
            this.tabBlog.Controls.Add(this.blogView);
            this.tabBlog.Name = "tabBlog";
            this.tabBlog.TabIndex = 3;
            this.tabBlog.Text = "ブログ";
            this.tabBlog.UseVisualStyleBackColor = true;
            // 
            // tabYoutube
            // 
            this.tabYoutube.Controls.Add(this.lblLinkField);
            this.tabYoutube.Controls.Add(this.linkField);
            this.tabYoutube.Controls.Add(this.thumbnail);
            this.tabYoutube.Name = "tabYoutube";
            this.tabYoutube.TabIndex = 4;
            this.tabYoutube.Text = "YouTube";
            this.tabYoutube.UseVisualStyleBackColor = true;
            // 
            // lblRegistBody
            // 
            this.lblRegistBody.Location = new System.Drawing.Point(10, 12);
            this.lblRegistBody.Name = "lblRegistBody";
            this.lblRegistBody.Size = new System.Drawing.Size(110, 19);
            this.lblRegistBody.TabIndex = 1;
            this.lblRegistBody.Text = "本文";
            // 
            // txtRegistBody
            // 
            this.txtRegistBody.Location = new System.Drawing.Point(120, 10);
            this.txtRegistBody.Name = "txtRegistBody";
            this.txtRegistBody.Size = new System.Drawing.Size(640, 120);
            this.txtRegistBody.TabIndex = 2;
            this.txtRegistBody.Multiline = true;
            this.txtRegistBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // lblvariable_ad_id
            // 
            this.lblvariable_ad_id.Location = new System.Drawing.Point(10, 143);
            this.lblvariable_ad_id.Name = "lblvariable_ad_id";
            this.lblvariable_ad_id.Size = new System.Drawing.Size(110, 19);
            this.lblvariable_ad_id.TabIndex = 3;
            this.lblvariable_ad_id.Text = "楽天ID";
            // 
            // variable_ad_id
            // 
            this.variable_ad_id.Location = new System.Drawing.Point(120, 140);
            this.variable_ad_id.Name = "variable_ad_id";
            this.variable_ad_id.Size = new System.Drawing.Size(250, 19);
            this.variable_ad_id.TabIndex = 4;
            // 
            // lblvariable_mod_src
            // 
            this.lblvariable_mod_src.Location = new System.Drawing.Point(10, 170);
            this.lblvariable_mod_src.Name = "lblvariable_mod_src";
            this.lblvariable_mod_src.Size = new System.Drawing.Size(110, 19);
            this.lblvariable_mod_src.TabIndex = 5;
            this.lblvariable_mod_src.Text = "変換元";
            // 
            // variable_mod_src
            // 
            this.variable_mod_src.Location = new System.Drawing.Point(120, 167);
            this.variable_mod_src.Name = "variable_mod_src";
            this.variable_mod_src.Size = new System.Drawing.Size(250, 19);
            this.variable_mod_src.TabIndex = 6;
            // 
            // lblvariable_ad_narrow_area
            // 
            this.lblvariable_ad_narrow_area.Location = new System.Drawing.Point(10, 197);
            this.lblvariable_ad_narrow_area.Name = "lblvariable_ad_narrow_area";
            this.lblvariable_ad_narrow_area.Size = new System.Drawing.Size(110, 19);
            this.lblvariable_ad_narrow_area.TabIndex = 7;
            this.lblvariable_ad_narrow_area.Text = "絞り込み";
            // 
            // variable_ad_narrow_area
            // 
            this.variable_ad_narrow_area.Location = new System.Drawing.Point(120, 194);
            this.variable_ad_narrow_area.Name = "variable_ad_narrow_area";
            this.variable_ad_narrow_area.Size = new System.Drawing.Size(250, 19);
            this.variable_ad_narrow_area.TabIndex = 8;
            // 
            // lblvariable_encoding_area
            // 
            this.lblvariable_encoding_area.Location = new System.Drawing.Point(10, 224);
            this.lblvariable_encoding_area.Name = "lblvariable_encoding_area";
            this.lblvariable_encoding_area.Size = new System.Drawing.Size(110, 19);
            this.lblvariable_encoding_area.TabIndex = 9;
            this.lblvariable_encoding_area.Text = "エンコード";
            // 
            // variable_encoding_area
            // 
            this.variable_encoding_area.Location = new System.Drawing.Point(120, 221);
            this.variable_encoding_area.Name = "variable_encoding_area";
            this.variable_encoding_area.Size = new System.Drawing.Size(250, 19);
            this.variable_encoding_area.TabIndex = 10;
            // 
            // lblvariable_rakuten_loginid
            // 
            this.lblvariable_rakuten_loginid.Location = new System.Drawing.Point(10, 251);
            this.lblvariable_rakuten_loginid.Name = "lblvariable_rakuten_loginid";
            this.lblvariable_rakuten_loginid.Size = new System.Drawing.Size(110, 19);
            this.lblvariable_rakuten_loginid.TabIndex = 11;
            this.lblvariable_rakuten_loginid.Text = "楽天ログインID";
            // 
            // variable_rakuten_loginid
            // 
            this.variable_rakuten_loginid.Location = new System.Drawing.Point(120, 248);
            this.variable_rakuten_loginid.Name = "variable_rakuten_loginid";
            this.variable_rakuten_loginid.Size = new System.Drawing.Size(250, 19);
            this.variable_rakuten_loginid.TabIndex = 12;
            // 
            // lblvariable_rakuten_password
            // 
            this.lblvariable_rakuten_password.Location = new System.Drawing.Point(10, 278);
            this.lblvariable_rakuten_password.Name = "lblvariable_rakuten_password";
            this.lblvariable_rakuten_password.Size = new System.Drawing.Size(110, 19);
            this.lblvariable_rakuten_password.TabIndex = 13;
            this.lblvariable_rakuten_password.Text = "楽天パスワード";
            // 
            // variable_rakuten_password
            // 
            this.variable_rakuten_password.Location = new System.Drawing.Point(120, 275);
            this.variable_rakuten_password.Name = "variable_rakuten_password";
            this.variable_rakuten_password.Size = new System.Drawing.Size(250, 19);
            this.variable_rakuten_password.TabIndex = 14;
            // 
            // lblvariable_rakuten_loginurl
            // 
            this.lblvariable_rakuten_loginurl.Location = new System.Drawing.Point(10, 305);
            this.lblvariable_rakuten_loginurl.Name = "lblvariable_rakuten_loginurl";
            this.lblvariable_rakuten_loginurl.Size = new System.Drawing.Size(110, 19);
            this.lblvariable_rakuten_loginurl.TabIndex = 15;
            this.lblvariable_rakuten_loginurl.Text = "楽天ログインURL";
            // 
            // variable_rakuten_loginurl
            // 
            this.variable_rakuten_loginurl.Location = new System.Drawing.Point(120, 302);
            this.variable_rakuten_loginurl.Name = "variable_rakuten_loginurl";
            this.variable_rakuten_loginurl.Size = new System.Drawing.Size(250, 19);
            this.variable_rakuten_loginurl.TabIndex = 16;
            // 
            // lblvariable_ad_urltext
            // 
            this.lblvariable_ad_urltext.Location = new System.Drawing.Point(10, 332);
            this.lblvariable_ad_urltext.Name = "lblvariable_ad_urltext";
            this.lblvariable_ad_urltext.Size = new System.Drawing.Size(110, 19);
            this.lblvariable_ad_urltext.TabIndex = 17;
            this.lblvariable_ad_urltext.Text = "外部URLタグ";
            // 
            // variable_ad_urltext
            // 
            this.variable_ad_urltext.Location = new System.Drawing.Point(120, 329);
            this.variable_ad_urltext.Name = "variable_ad_urltext";
            this.variable_ad_urltext.Size = new System.Drawing.Size(250, 19);
            this.variable_ad_urltext.TabIndex = 18;
            // 
            // lblvariable_ad_linkurl
            // 
            this.lblvariable_ad_linkurl.Location = new System.Drawing.Point(10, 359);
            this.lblvariable_ad_linkurl.Name = "lblvariable_ad_linkurl";
            this.lblvariable_ad_linkurl.Size = new System.Drawing.Size(110, 19);
            this.lblvariable_ad_linkurl.TabIndex = 19;
            this.lblvariable_ad_linkurl.Text = "外部URLリンク";
            // 
            // variable_ad_linkurl
            // 
            this.variable_ad_linkurl.Location = new System.Drawing.Point(120, 356);
            this.variable_ad_linkurl.Name = "variable_ad_linkurl";
            this.variable_ad_linkurl.Size = new System.Drawing.Size(250, 19);
            this.variable_ad_linkurl.TabIndex = 20;
            // 
            // lblListBox1
            // 
            this.lblListBox1.Location = new System.Drawing.Point(400, 143);
            this.lblListBox1.Name = "lblListBox1";
            this.lblListBox1.Size = new System.Drawing.Size(80, 19);
            this.lblListBox1.TabIndex = 21;
            this.lblListBox1.Text = "アドレス1";
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(490, 140);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(200, 64);
            this.listBox1.TabIndex = 22;
            this.listBox1.Items.AddRange(new object[] { "選択1-1", "選択1-2", "選択1-3" });
            // 
            // lblListBox2
            // 
            this.lblListBox2.Location = new System.Drawing.Point(400, 213);
            this.lblListBox2.Name = "lblListBox2";
            this.lblListBox2.Size = new System.Drawing.Size(80, 19);
            this.lblListBox2.TabIndex = 23;
            this.lblListBox2.Text = "アドレス2";
            // 
            // listBox2
            // 
            this.listBox2.Location = new System.Drawing.Point(490, 210);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(200, 64);
            this.listBox2.TabIndex = 24;
            this.listBox2.Items.AddRange(new object[] { "選択2-1", "選択2-2", "選択2-3" });
            // 
            // lblListBox3
            // 
            this.lblListBox3.Location = new System.Drawing.Point(400, 283);
            this.lblListBox3.Name = "lblListBox3";
            this.lblListBox3.Size = new System.Drawing.Size(80, 19);
            this.lblListBox3.TabIndex = 25;
            this.lblListBox3.Text = "アドレス3";
            // 
            // listBox3
            // 
            this.listBox3.Location = new System.Drawing.Point(490, 280);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(200, 64);
            this.listBox3.TabIndex = 26;
            this.listBox3.Items.AddRange(new object[] { "選択3-1", "選択3-2", "選択3-3" });
            // 
            // registButton
            // 
            this.registButton.Location = new System.Drawing.Point(680, 370);
            this.registButton.Name = "registButton";
            this.registButton.Size = new System.Drawing.Size(80, 29);
            this.registButton.TabIndex = 27;
            this.registButton.Text = "登録";
            this.registButton.UseVisualStyleBackColor = true;
            this.registButton.Click += new System.EventHandler(this.registButton_Click);
            // 
            // lbltxt_field_emailmark
            // 
            this.lbltxt_field_emailmark.Location = new System.Drawing.Point(10, 18);
            this.lbltxt_field_emailmark.Name = "lbltxt_field_emailmark";
            this.lbltxt_field_emailmark.Size = new System.Drawing.Size(160, 19);
            this.lbltxt_field_emailmark.TabIndex = 28;
            this.lbltxt_field_emailmark.Text = "電脳卸 メール";
            // 
            // txt_field_emailmark
            // 
            this.txt_field_emailmark.Location = new System.Drawing.Point(180, 15);
            this.txt_field_emailmark.Name = "txt_field_emailmark";
            this.txt_field_emailmark.Size = new System.Drawing.Size(300, 19);
            this.txt_field_emailmark.TabIndex = 29;
            // 
            // lbltxt_field_idmark
            // 
            this.lbltxt_field_idmark.Location = new System.Drawing.Point(10, 48);
            this.lbltxt_field_idmark.Name = "lbltxt_field_idmark";
            this.lbltxt_field_idmark.Size = new System.Drawing.Size(160, 19);
            this.lbltxt_field_idmark.TabIndex = 30;
            this.lbltxt_field_idmark.Text = "電脳卸 ID";
            // 
            // txt_field_idmark
            // 
            this.txt_field_idmark.Location = new System.Drawing.Point(180, 45);
            this.txt_field_idmark.Name = "txt_field_idmark";
            this.txt_field_idmark.Size = new System.Drawing.Size(300, 19);
            this.txt_field_idmark.TabIndex = 31;
            // 
            // lbltxt_field_amzn
            // 
            this.lbltxt_field_amzn.Location = new System.Drawing.Point(10, 78);
            this.lbltxt_field_amzn.Name = "lbltxt_field_amzn";
            this.lbltxt_field_amzn.Size = new System.Drawing.Size(160, 19);
            this.lbltxt_field_amzn.TabIndex = 32;
            this.lbltxt_field_amzn.Text = "Amazon アソシエイトタグ";
            // 
            // txt_field_amzn
            // 
            this.txt_field_amzn.Location = new System.Drawing.Point(180, 75);
            this.txt_field_amzn.Name = "txt_field_amzn";
            this.txt_field_amzn.Size = new System.Drawing.Size(300, 19);
            this.txt_field_amzn.TabIndex = 33;
            // 
            // lbltxt_devel_id
            // 
            this.lbltxt_devel_id.Location = new System.Drawing.Point(10, 108);
            this.lbltxt_devel_id.Name = "lbltxt_devel_id";
            this.lbltxt_devel_id.Size = new System.Drawing.Size(160, 19);
            this.lbltxt_devel_id.TabIndex = 34;
            this.lbltxt_devel_id.Text = "楽天 デベロッパーID";
            // 
            // txt_devel_id
            // 
            this.txt_devel_id.Location = new System.Drawing.Point(180, 105);
            this.txt_devel_id.Name = "txt_devel_id";
            this.txt_devel_id.Size = new System.Drawing.Size(300, 19);
            this.txt_devel_id.TabIndex = 35;
            // 
            // lbltxt_afri_id
            // 
            this.lbltxt_afri_id.Location = new System.Drawing.Point(10, 138);
            this.lbltxt_afri_id.Name = "lbltxt_afri_id";
            this.lbltxt_afri_id.Size = new System.Drawing.Size(160, 19);
            this.lbltxt_afri_id.TabIndex = 36;
            this.lbltxt_afri_id.Text = "楽天 アフィリエイトID";
            // 
            // txt_afri_id
            // 
            this.txt_afri_id.Location = new System.Drawing.Point(180, 135);
            this.txt_afri_id.Name = "txt_afri_id";
            this.txt_afri_id.Size = new System.Drawing.Size(300, 19);
            this.txt_afri_id.TabIndex = 37;
            // 
            // lbltxt_yahoo_appid
            // 
            this.lbltxt_yahoo_appid.Location = new System.Drawing.Point(10, 168);
            this.lbltxt_yahoo_appid.Name = "lbltxt_yahoo_appid";
            this.lbltxt_yahoo_appid.Size = new System.Drawing.Size(160, 19);
            this.lbltxt_yahoo_appid.TabIndex = 38;
            this.lbltxt_yahoo_appid.Text = "Yahoo アプリケーションID";
            // 
            // txt_yahoo_appid
            // 
            this.txt_yahoo_appid.Location = new System.Drawing.Point(180, 165);
            this.txt_yahoo_appid.Name = "txt_yahoo_appid";
            this.txt_yahoo_appid.Size = new System.Drawing.Size(300, 19);
            this.txt_yahoo_appid.TabIndex = 39;
            // 
            // chk_disp_price
            // 
            this.chk_disp_price.Location = new System.Drawing.Point(180, 195);
            this.chk_disp_price.Name = "chk_disp_price";
            this.chk_disp_price.Size = new System.Drawing.Size(200, 19);
            this.chk_disp_price.TabIndex = 40;
            this.chk_disp_price.Text = "価格を表示する";
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(400, 230);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(80, 29);
            this.nextButton.TabIndex = 41;
            this.nextButton.Text = "次へ";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // lbl_ad_serch
            // 
            this.lbl_ad_serch.Location = new System.Drawing.Point(10, 13);
            this.lbl_ad_serch.Name = "lbl_ad_serch";
            this.lbl_ad_serch.Size = new System.Drawing.Size(100, 19);
            this.lbl_ad_serch.TabIndex = 42;
            this.lbl_ad_serch.Text = "検索キーワード";
            // 
            // txt_ad_serch
            // 
            this.txt_ad_serch.Location = new System.Drawing.Point(110, 10);
            this.txt_ad_serch.Name = "txt_ad_serch";
            this.txt_ad_serch.Size = new System.Drawing.Size(250, 19);
            this.txt_ad_serch.TabIndex = 43;
            this.txt_ad_serch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_ad_serch_KeyDown);
            // 
            // lbl_ad_url
            // 
            this.lbl_ad_url.Location = new System.Drawing.Point(370, 13);
            this.lbl_ad_url.Name = "lbl_ad_url";
            this.lbl_ad_url.Size = new System.Drawing.Size(80, 19);
            this.lbl_ad_url.TabIndex = 44;
            this.lbl_ad_url.Text = "Amazon URL";
            // 
            // txt_ad_url
            // 
            this.txt_ad_url.Location = new System.Drawing.Point(450, 10);
            this.txt_ad_url.Name = "txt_ad_url";
            this.txt_ad_url.Size = new System.Drawing.Size(200, 19);
            this.txt_ad_url.TabIndex = 45;
            // 
            // txt_ad_asin
            // 
            this.txt_ad_asin.Location = new System.Drawing.Point(660, 10);
            this.txt_ad_asin.Name = "txt_ad_asin";
            this.txt_ad_asin.Size = new System.Drawing.Size(100, 19);
            this.txt_ad_asin.TabIndex = 46;
            this.txt_ad_asin.ReadOnly = true;
            // 
            // mgrid_ad_result
            // 
            this.mgrid_ad_result.Location = new System.Drawing.Point(10, 40);
            this.mgrid_ad_result.Name = "mgrid_ad_result";
            this.mgrid_ad_result.Size = new System.Drawing.Size(750, 350);
            this.mgrid_ad_result.TabIndex = 47;
            this.mgrid_ad_result.ColumnInfo = "10,0,0,0,0,80,Columns:";
            this.mgrid_ad_result.Rows.DefaultSize = 20;
            // 
            // lblInputBlogId
            // 
            this.lblInputBlogId.Location = new System.Drawing.Point(10, 13);
            this.lblInputBlogId.Name = "lblInputBlogId";
            this.lblInputBlogId.Size = new System.Drawing.Size(70, 19);
            this.lblInputBlogId.TabIndex = 48;
            this.lblInputBlogId.Text = "ブログID";
            // 
            // txtInputBlogId
            // 
            this.txtInputBlogId.Location = new System.Drawing.Point(80, 10);
            this.txtInputBlogId.Name = "txtInputBlogId";
            this.txtInputBlogId.Size = new System.Drawing.Size(150, 19);
            this.txtInputBlogId.TabIndex = 49;
            // 
            // lblPassWard
            // 
            this.lblPassWard.Location = new System.Drawing.Point(240, 13);
            this.lblPassWard.Name = "lblPassWard";
            this.lblPassWard.Size = new System.Drawing.Size(70, 19);
            this.lblPassWard.TabIndex = 50;
            this.lblPassWard.Text = "パスワード";
            // 
            // txtPassWard
            // 
            this.txtPassWard.Location = new System.Drawing.Point(310, 10);
            this.txtPassWard.Name = "txtPassWard";
            this.txtPassWard.Size = new System.Drawing.Size(120, 19);
            this.txtPassWard.TabIndex = 51;
            this.txtPassWard.PasswordChar = '*';
            // 
            // btnGetBlogIds
            // 
            this.btnGetBlogIds.Location = new System.Drawing.Point(440, 8);
            this.btnGetBlogIds.Name = "btnGetBlogIds";
            this.btnGetBlogIds.Size = new System.Drawing.Size(110, 23);
            this.btnGetBlogIds.TabIndex = 52;
            this.btnGetBlogIds.Text = "ブログＩＤ取得";
            this.btnGetBlogIds.UseVisualStyleBackColor = true;
            this.btnGetBlogIds.Click += new System.EventHandler(this.btnGetBlogIds_Click);
            // 
            // blogUpdateCheck
            // 
            this.blogUpdateCheck.Location = new System.Drawing.Point(10, 40);
            this.blogUpdateCheck.Name = "blogUpdateCheck";
            this.blogUpdateCheck.Size = new System.Drawing.Size(100, 19);
            this.blogUpdateCheck.TabIndex = 53;
            this.blogUpdateCheck.Text = "ブログ更新";
            this.blogUpdateCheck.CheckedChanged += new System.EventHandler(this.blogUpdateCheck_CheckedChange);
            // 
            // cmbBlog
            // 
            this.cmbBlog.Location = new System.Drawing.Point(120, 38);
            this.cmbBlog.Name = "cmbBlog";
            this.cmbBlog.Size = new System.Drawing.Size(310, 20);
            this.cmbBlog.TabIndex = 54;
            this.cmbBlog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlog.Enabled = false;
            this.cmbBlog.SelectedIndexChanged += new System.EventHandler(this.On_selectedIndexChanged);
            // 
            // btnBlogView
            // 
            this.btnBlogView.Location = new System.Drawing.Point(440, 36);
            this.btnBlogView.Name = "btnBlogView";
            this.btnBlogView.Size = new System.Drawing.Size(110, 23);
            this.btnBlogView.TabIndex = 55;
            this.btnBlogView.Text = "表示";
            this.btnBlogView.UseVisualStyleBackColor = true;
            this.btnBlogView.Click += new System.EventHandler(this.btnBlogView_Click);
            // 
            // blogView
            // 
            this.blogView.Location = new System.Drawing.Point(10, 70);
            this.blogView.Name = "blogView";
            this.blogView.Size = new System.Drawing.Size(750, 320);
            this.blogView.TabIndex = 56;
            // 
            // lblLinkField
            // 
            this.lblLinkField.Location = new System.Drawing.Point(10, 13);
            this.lblLinkField.Name = "lblLinkField";
            this.lblLinkField.Size = new System.Drawing.Size(70, 19);
            this.lblLinkField.TabIndex = 57;
            this.lblLinkField.Text = "動画URL";
            // 
            // linkField
            // 
            this.linkField.Location = new System.Drawing.Point(80, 10);
            this.linkField.Name = "linkField";
            this.linkField.Size = new System.Drawing.Size(400, 19);
            this.linkField.TabIndex = 58;
            this.linkField.Text = "http://www.youtube.com/watch?v=";
            // 
            // thumbnail
            // 
            this.thumbnail.Location = new System.Drawing.Point(80, 40);
            this.thumbnail.Name = "thumbnail";
            this.thumbnail.Size = new System.Drawing.Size(320, 240);
            this.thumbnail.TabIndex = 59;
            this.thumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(700, 440);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 29);
            this.cancelButton.TabIndex = 60;
            this.cancelButton.Text = "終了";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // StartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 478);
            this.Controls.Add(this.tab_Contoroller);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "StartForm";
            this.Text = "ID設定・商品検索";
            this.Load += new System.EventHandler(this.On_Loaded);
            ((System.ComponentModel.ISupportInitialize)(this.mgrid_ad_result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thumbnail)).EndInit();
            this.tabRegist.ResumeLayout(false);
            this.tabRegist.PerformLayout();
            this.tabId.ResumeLayout(false);
            this.tabId.PerformLayout();
            this.tabAd.ResumeLayout(false);
            this.tabAd.PerformLayout();
            this.tabBlog.ResumeLayout(false);
            this.tabBlog.PerformLayout();
            this.tabYoutube.ResumeLayout(false);
            this.tabYoutube.PerformLayout();
            this.tab_Contoroller.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tab_Contoroller;
        private System.Windows.Forms.TabPage tabRegist;
        private System.Windows.Forms.TabPage tabId;
        private System.Windows.Forms.TabPage tabAd;
        private System.Windows.Forms.TabPage tabBlog;
        private System.Windows.Forms.TabPage tabYoutube;
        private System.Windows.Forms.Label lblRegistBody;
        internal System.Windows.Forms.TextBox txtRegistBody;
        private System.Windows.Forms.Label lblvariable_ad_id;
        internal System.Windows.Forms.TextBox variable_ad_id;
        private System.Windows.Forms.Label lblvariable_mod_src;
        internal System.Windows.Forms.TextBox variable_mod_src;
        private System.Windows.Forms.Label lblvariable_ad_narrow_area;
        internal System.Windows.Forms.TextBox variable_ad_narrow_area;
        private System.Windows.Forms.Label lblvariable_encoding_area;
        internal System.Windows.Forms.TextBox variable_encoding_area;
        private System.Windows.Forms.Label lblvariable_rakuten_loginid;
        internal System.Windows.Forms.TextBox variable_rakuten_loginid;
        private System.Windows.Forms.Label lblvariable_rakuten_password;
        internal System.Windows.Forms.TextBox variable_rakuten_password;
        private System.Windows.Forms.Label lblvariable_rakuten_loginurl;
        internal System.Windows.Forms.TextBox variable_rakuten_loginurl;
        private System.Windows.Forms.Label lblvariable_ad_urltext;
        internal System.Windows.Forms.TextBox variable_ad_urltext;
        private System.Windows.Forms.Label lblvariable_ad_linkurl;
        internal System.Windows.Forms.TextBox variable_ad_linkurl;
        private System.Windows.Forms.Label lblListBox1;
        internal System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label lblListBox2;
        internal System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label lblListBox3;
        internal System.Windows.Forms.ListBox listBox3;
        internal System.Windows.Forms.Button registButton;
        private System.Windows.Forms.Label lbltxt_field_emailmark;
        internal System.Windows.Forms.TextBox txt_field_emailmark;
        private System.Windows.Forms.Label lbltxt_field_idmark;
        internal System.Windows.Forms.TextBox txt_field_idmark;
        private System.Windows.Forms.Label lbltxt_field_amzn;
        internal System.Windows.Forms.TextBox txt_field_amzn;
        private System.Windows.Forms.Label lbltxt_devel_id;
        internal System.Windows.Forms.TextBox txt_devel_id;
        private System.Windows.Forms.Label lbltxt_afri_id;
        internal System.Windows.Forms.TextBox txt_afri_id;
        private System.Windows.Forms.Label lbltxt_yahoo_appid;
        internal System.Windows.Forms.TextBox txt_yahoo_appid;
        internal System.Windows.Forms.CheckBox chk_disp_price;
        internal System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Label lbl_ad_serch;
        internal System.Windows.Forms.TextBox txt_ad_serch;
        private System.Windows.Forms.Label lbl_ad_url;
        internal System.Windows.Forms.TextBox txt_ad_url;
        internal System.Windows.Forms.TextBox txt_ad_asin;
        internal C1.Win.C1FlexGrid.C1FlexGrid mgrid_ad_result;
        private System.Windows.Forms.Label lblInputBlogId;
        internal System.Windows.Forms.TextBox txtInputBlogId;
        private System.Windows.Forms.Label lblPassWard;
        internal System.Windows.Forms.TextBox txtPassWard;
        internal System.Windows.Forms.Button btnGetBlogIds;
        internal System.Windows.Forms.CheckBox blogUpdateCheck;
        internal System.Windows.Forms.ComboBox cmbBlog;
        internal System.Windows.Forms.Button btnBlogView;
        internal System.Windows.Forms.WebBrowser blogView;
        private System.Windows.Forms.Label lblLinkField;
        internal System.Windows.Forms.TextBox linkField;
        internal System.Windows.Forms.PictureBox thumbnail;
        internal System.Windows.Forms.Button cancelButton;
    }
}

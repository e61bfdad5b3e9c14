/*
 * Runs the main window. It sets up its form helper and either stops a running instance or defers
 * to it. On Load it restores its layout, reads the saved service settings, prepares the product
 * result grid and points the thumbnail box at the linked video's image file. Its handlers save the
 * service IDs to conf.xml, search Yahoo Shopping and append the hits to the grid, and log in to a
 * blog and show the returned page in blogView. They also fill the blog combo box and register the
 * post body and variables through StartFormFuncs.
 */
using System;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// データ登録処理実行ﾌｫｰﾑ
    /// </summary>
    public partial class StartForm : WebDtrFrom   
    {
        /// <summary>
        /// Loaded from conf.xml in On_Loaded and written back by the 次へ button.
        /// </summary>
        private Conf oConf = new Conf();
        /// <summary>
        /// Created by setGridControl, and null until On_Loaded has run.
        /// </summary>
        private Fgrid f;
        public StartForm()
        {
            On_FormActivated(null, null);
            // The helper must exist before ExitAnotherProsess, which is called on it next.
            _oFormFuncs = new StartFormFuncs(this);

            //***************************************
            // 一旦起動中の同プロセスを終了
            //***************************************
            _oFormFuncs.ExitAnotherProsess();

            // ｺﾝﾎﾟｰﾈﾝﾄの初期化を行う。
            InitializeComponent();
            // Activation and closing happen in Load, once the form and its window have been
            // created.
            if (AnotherProcess == true)
            {
                this.Load += delegate
                {
                    // 既に開いているウィンドウをアクティブにする
                    _oFormFuncs.ActiveWindow();
                    // 画面を閉じる
                    this.Close();
                };
                return;
            }
        }

        // Form ｲﾍﾞﾝﾄ /////////////////////////////////////////////////////////////

        /// <summary>
        /// Formﾛｰﾄﾞ時の初期化処理
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾊﾟﾗﾒｰﾀ</param>
        private void On_Loaded(object sender, EventArgs e)
        {
            // 初期化。ﾎﾞﾀﾝ制御
            ((StartFormFuncs)_oFormFuncs).InitForm();
            // This read must come before anything uses oConf. The search reads Yahoo_AppId from
            // it, and nextButton sets only some fields before write saves all of them, so the
            // other fields keep the values read here.
            oConf.read();
            // The ASIN box is filled from the URL box's text through Amazon.getAsin.
            txt_ad_asin.Text = Amazon.getAsin(txt_ad_url.Text);
            // Creates f, so it must run before EditGrid receives f.
            setGridControl();
            Search search = new Search();
            search.EditGrid(f, mgrid_ad_result);
            // This is the same path YouTube.getThumbnail stores in thumbnailFilename, so the box
            // shows the file saved for this video ID; linkField.Text must contain an "=", or
            // getIdFromURL throws.
            thumbnail.ImageLocation =
                Application.StartupPath + "\\" + ComFunc.YouTubeDirectry + "\\" +
                ComFunc.YouTubeThumbnailDir + "\\" + YouTubeApiHelper.getIdFromURL(linkField.Text) + ComFunc.YouTubeThumbnailExt;

        }

        private void On_FormActivated(object sender, EventArgs e)
        {
        }

        private void Tab_ContorollerSelectionChanged(object sender, EventArgs e)
        {
            this.txtRegistBody.Focus();
        }

        // ﾎﾞﾀﾝ ｲﾍﾞﾝﾄ /////////////////////////////////////////////////////////////
        /// <summary>
        /// ﾎﾞﾀﾝ「次へ」押し下げ時
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾊﾟﾗﾒｰﾀ</param>
        private void nextButton_Click(object sender, EventArgs e)
        {
            // Only these seven settings come from the form: the email and ID marks and the Amazon
            // tag are kept as typed, and the three service IDs are trimmed.
            oConf.Denno_email = txt_field_emailmark.Text;
            oConf.Denno_id = txt_field_idmark.Text;
            oConf.AMZNAssociateTag = txt_field_amzn.Text;
            oConf.Rakuten_AfriId = txt_afri_id.Text.Trim();
            oConf.Rakuten_DeveloperId = txt_devel_id.Text.Trim();
            oConf.Yahoo_AppId = txt_yahoo_appid.Text.Trim();
            // The checkbox is stored as "1" when checked and "0" when not.
            oConf.Disp_Price = chk_disp_price.Checked ? "1" : "0";

            oConf.write();
        }
        /// <summary>
        /// ﾎﾞﾀﾝ「終了」押し下げ時
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄｿｰｽ</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾊﾟﾗﾒｰﾀ</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // 特殊な場合は別ﾌﾟﾛｾｽを強制終了
            if (AnotherProcess == true)
            {
                // In this case the form is not closed here; ExitAnotherProsess closes it only when
                // AnotherStartForm reports Status true.
                _oFormFuncs.ExitAnotherProsess();
                return;
            }
            // 画面を閉じる
            this.Close();
        }

        /// <summary>
        /// Gridの表示を設定する
        /// </summary>
        private void setGridControl()
        {
            mgrid_ad_result.BackColor = System.Drawing.Color.White;

            // Eight columns are defined as name:position:width, and their widths add to 780; init
            // adds the 21-wide trailing column, for 801 in all.
            f = new Fgrid(mgrid_ad_result);
            f.init("選択:2:50" +
                "\t" + "CD:8:65" +
                "\t" + "商品名:8:405" +
                "\t" + "価格:8:100" +
                "\t" + "source:8:30" +
                "\t" + "image:8:70" +
                "\t" + "URL:8:30" +
                "\t" + "詳細:8:30");

            // 選択 holds checkboxes and is the only editable column.
            mgrid_ad_result.Cols["選択"].DataType = typeof(Boolean);
            mgrid_ad_result.Cols["CD"].AllowEditing = false;
            mgrid_ad_result.Cols["商品名"].AllowEditing = false;
            mgrid_ad_result.Cols["価格"].AllowEditing = false;
            mgrid_ad_result.Cols["source"].AllowEditing = false;
            mgrid_ad_result.Cols["image"].AllowEditing = false;
            mgrid_ad_result.Cols["URL"].AllowEditing = false;
            mgrid_ad_result.Cols["詳細"].AllowEditing = false;

            // With ImageAndText off, a cell that has an image shows the image without its text.
            mgrid_ad_result.Cols["image"].ImageAndText = false;
        }

        private void tab_Leave(object sender, EventArgs e)
        {
        }

        private void ad_Click(object sender, EventArgs e)
        {
        }

        private void KeyPointing_Click(object sender, EventArgs e)
        {
        }
        private void btn_ad_get_Click(object sender, EventArgs e)
        {
        }

        private void txt_ad_serch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Enter starts a search; other keys are ignored.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                Search search = new Search();
                search.EditGrid(f, mgrid_ad_result);

                // The wait cursor is set before the request and restored in finally, even when the
                // request or the parsing throws; the exception then leaves the handler.
                Cursor = Cursors.WaitCursor;
                try
                {
                    search.EditGrid(f, mgrid_ad_result);
                    string appId = oConf.Yahoo_AppId;                // yahooidをconfから取得
                    // The query text is percent-encoded with Uri.EscapeDataString, and the request
                    // asks for four results with image_size=130.
                    string YahooUrl = "http://shopping.yahooapis.jp/ShoppingWebService/V1/normProductSearch?" +
                         "appid=" + appId + "&" +                // yahooidの追加
                        "query=" + Uri.EscapeDataString(txt_ad_serch.Text) + "&" +
                        "mode=immediate&image_size=130&results=4";
                    System.Net.WebRequest webreq = System.Net.WebRequest.Create(YahooUrl);
                    System.Net.HttpWebResponse webres = (System.Net.HttpWebResponse)webreq.GetResponse();
                    System.IO.Stream stream = webres.GetResponseStream();
                    System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                    // A null resolver keeps Load from fetching any DTD or external entity named in
                    // the response.
                    xdoc.XmlResolver = null;
                    xdoc.Load(stream);
                    // By this point Load has read the whole response, so closing it loses nothing.
                    webres.Close();
                    System.Xml.XmlNode xnode = xdoc.DocumentElement;

                    // Only the path root > ResultSet > Result > Hit is walked, and other elements
                    // are skipped.
                    foreach (System.Xml.XmlNode check in xnode.ChildNodes)
                    {
                        if (check.Name == "ResultSet")
                        {
                            foreach (System.Xml.XmlNode r in check.ChildNodes)
                            {
                                if (r.Name == "Result")
                                {
                                    foreach (System.Xml.XmlNode r3 in r.ChildNodes)
                                    {
                                        if (r3.Name == "Hit")
                                        {
                                            // One item is built from all children of a Hit, and one grid row
                                            // is appended per Hit. item[i] goes to column i, and column 4
                                            // (source) always receives "yapo".
                                            string[] item = new string[8];
                                            item[0] = "t";
                                            item[1] = "";
                                            item[2] = "";
                                            item[3] = "";
                                            item[4] = "yapo";
                                            item[5] = "0";
                                            item[6] = "";
                                            item[7] = "";
                                            foreach (System.Xml.XmlNode r4 in r3.ChildNodes)
                                            {
                                                if (r4.Name == "Name")
                                                {
                                                    item[2] = r4.InnerText;
                                                }
                                                // The price comes from a RoutePoint or Pr child;
                                                // when both hold one, whichever comes later in the
                                                // Hit wins.
                                                if (r4.Name == "RoutePoint" || r4.Name == "Pr")
                                                {
                                                    foreach (System.Xml.XmlNode r5 in r4.ChildNodes)
                                                    {
                                                        if (r5.Name == "Price")
                                                        {
                                                            item[3] = r5.InnerText;
                                                        }
                                                    }
                                                }
                                                if (r4.Name == "Image")
                                                {
                                                    foreach (System.Xml.XmlNode r5 in r4.ChildNodes)
                                                    {
                                                        if (r5.Name == "Medium")
                                                        {
                                                            // This uses the IM!address!text form, with the image
                                                            // address also as the text. Rows are written with
                                                            // SetData rather than Fgrid.AddDetail, so no image
                                                            // is downloaded and the cell holds this string.
                                                            item[5] = "IM!" + r5.InnerText + "!" + r5.InnerText;
                                                        }
                                                    }
                                                }
                                                if (r4.Name == "Url")
                                                {
                                                    // Url gives the URL column an SE! string that holds
                                                    // the address twice; ShopUrl gives the 詳細 column one
                                                    // labelled ショップページ.
                                                    item[6] = "SE!" + r4.InnerText + "!" + r4.InnerText + "!商品画像";
                                                }
                                                if (r4.Name == "ShopUrl")
                                                {
                                                    item[7] = "SE!" + r4.InnerText + "!ショップページ!商品画像";
                                                }
                                            }
                                            // Each Hit goes into a new row at the bottom, below
                                            // the blank rows that init created and below earlier
                                            // search results.
                                            mgrid_ad_result.Rows.Count = mgrid_ad_result.Rows.Count + 1;
                                            mgrid_ad_result.Cols["image"].ImageAndText = false;
                                            for (int i = 0; i < item.Length; i++)
                                            {
                                                mgrid_ad_result.SetData(mgrid_ad_result.Rows.Count - 1, i, item[i]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        private void On_textKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// ﾎﾞﾀﾝ「登録」押し下げ時：本文と変数をﾌｫｰﾑ設定に保存する
        /// </summary>
        private void registButton_Click(object sender, EventArgs e)
        {
            ((StartFormFuncs)_oFormFuncs).DoRegist();
        }

        private void btnBlogView_Click(object sender, EventArgs e)
        {
            Blog oBlog = new Blog();

            // When the box is checked, the blog chosen in the combo box is used; otherwise a new
            // Blog is built from the typed ID with a fixed URL.
            if (blogUpdateCheck.Checked == true)
            {
                // SelectedItem is null when nothing is chosen, and the user is asked to choose one.
                oBlog = (Blog)cmbBlog.SelectedItem;
                if (oBlog == null)
                {
                    MessageBox.Show("ブログを選択してください", "エラー");
                    return;
                }
            }
            else
            {
                oBlog.url = "http://blog.fc2.com/";
                oBlog.blogid = txtInputBlogId.Text;
            }

            Post mt = new Post();
            string response;
            // Only the blog ID and the password are passed, with "" as the third argument, and the
            // returned string is opened as an address in blogView.
            response = mt.login(oBlog.blogid, txtPassWard.Text, "");
            blogView.Navigate(response);
        }

        private void On_selectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the index is -1, and nothing is shown then.
            Blog oBlog = (Blog)cmbBlog.SelectedItem;
            if (oBlog == null) return;

            Post mt = new Post();
            string response;
            // Performs the same login as btnBlogView, using the newly chosen blog.
            response = mt.login(oBlog.blogid, txtPassWard.Text, "");
            blogView.Navigate(response);
        }

        //ブログ更新チェックボックスチェック時
        private void blogUpdateCheck_CheckedChange(object sender, EventArgs e)
        {
            if (blogUpdateCheck.Checked == true)
            {
                this.cmbBlog.Enabled = true;
                // The list is fetched again and replaces the one shown.
                getBlogIds();
            }
            else
            {
                // When the box is unchecked, the combo box is disabled but keeps its items and its
                // selection, and DoRegist still reads them.
                this.cmbBlog.Enabled = false;
            }
        }

        //ブログＩＤ取得ボタン押下イベント
        private void btnGetBlogIds_Click(object sender, EventArgs e)
        {
            getBlogIds();
        }

        //ブログＩＤを取得して画面に表示する
        private void getBlogIds()
        {
            Post oPost = new Post();
            // Uses the typed blog ID and password; a null result leaves the combo box as it was.
            System.Collections.ArrayList arry = oPost.getBlogIds(txtInputBlogId.Text, txtPassWard.Text);

            if (arry != null)
            {
                // BeginUpdate and EndUpdate hold off repainting while the list is refilled.
                cmbBlog.BeginUpdate();
                this.cmbBlog.Items.Clear();
                // Every element must be a Blog, or the cast in foreach throws.
                foreach (Blog o in arry)
                {
                    this.cmbBlog.Items.Add(o);
                }
                // No item is preselected, so until the user picks one, both login handlers and
                // DoRegist see no Blog.
                cmbBlog.SelectedIndex = -1;
                cmbBlog.EndUpdate();
            }
        }
    }
}

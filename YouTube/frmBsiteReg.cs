/*
 * Lets the user pick a blog service, enter the account details it asks for, fetch that account's
 * blogs into a grid, and save them as registered blog sites. On load the combo is filled from
 * BSsite.getList. When frmBsiteList.giSiteId is zero or more, the stored BTsite with that id is
 * loaded and its service selected, which runs the selection handler that enables the user,
 * password and endpoint boxes. The fetch button passes a BTsite built from the inputs to
 * BlogUpdate.getBloginfo and lists each returned blog as an id, title and URL row. The register
 * button reads those rows back by column index and either adds them through BTsiteList or, when
 * editing, updates the stored record from the first row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace YouTubeブログ投稿 {
    public partial class frmBsiteReg : Form {

        /// <summary>
        /// Created in mrSetcboBSsite and used for every get(id) lookup afterwards, so
        /// mrSetcboBSsite must run before mrSetBSsite or any handler, or these calls hit a null
        /// reference.
        /// </summary>
        BSsite clBSsite;
        BTsiteList clBTsiteList;
        List<BSsite> BSsites;
        Fgrid clgrdBlog;

        public frmBsiteReg() {
            InitializeComponent();
        }

        /***************************************************************
            [ 処理概要 ]  　画面ロード
        ***************************************************************/
        private void frmBsiteReg_Load(object sender, EventArgs e) {
            Visible = false;

            mrSetcboBSsite();

            // Must follow mrSetcboBSsite, because selecting a combo item here fires the selection
            // handler, which needs the items and clBSsite that call creates.
            mrSetBSsite();

            clgrdBlog = new Fgrid(grdBlog);
            mrInitgrdBlog(grdBlog, clgrdBlog);

            Visible = true;
        }

        private void mrInitgrdBlog(C1.Win.C1FlexGrid.C1FlexGrid aoGrid, Fgrid cls) {
            aoGrid.AllowEditing = false;
            aoGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            aoGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            aoGrid.ExtendLastCol = true;
            aoGrid.Cols.Fixed = 0;              //左固定列数
            aoGrid.Rows.Fixed = 1;

            // The column order fixes indices 0, 1 and 2, which btnGetInfo fills and btnSiteReg
            // reads back as blog id, title and URL; reordering here means changing both.
            string ColMei = "";
            ColMei += "ブログID:lc:80\t";
            ColMei += "タイトル:lc:200\t";
            ColMei += "URL:lc:250";
            cls.init(ColMei);
        }

        private void mrSetBSsite() {
            // A negative id means a new registration: nothing is loaded, and btnSiteReg later adds
            // rather than updates.
            if (frmBsiteList.giSiteId < 0) return;

            clBTsiteList = new BTsiteList();
            BTsite clBTsite = clBTsiteList.get(frmBsiteList.giSiteId);
            if (clBTsite == null) return;
            lblId.Text = frmBsiteList.giSiteId+"";
            // These are set before the service is selected; the selection handler keeps them only
            // when the service defines a user or password label, clears them otherwise, and also
            // overwrites the endpoint box.
            txtUser.Text = clBTsite.user;
            txtPass.Text = clBTsite.pass;
            lblDate.Text = clBTsite.senddate;
            lblBSurl.Text = "";

            this.clBSsite.getList();
            BSsite clBSsite = this.clBSsite.get(clBTsite.bsite_id);

            // The loop does not stop on a match, so with duplicate ids the last match stays
            // selected; with no match nothing is selected and the inputs stay disabled.
            for (int i = 0; i < cboBSsite.Items.Count; i++) {
                ListItem li = (ListItem)cboBSsite.Items[i];
                int Val = (int)li.ItemValue;
                if (Val == clBTsite.bsite_id) {
                    cboBSsite.SelectedIndex = i;
                }
            }
        }

        void mrSetcboBSsite() {
            clBSsite = new BSsite();
            BSsites = clBSsite.getList();

            cboBSsite.Items.Clear();
            // A null list leaves the combo empty, so the handlers stop at their empty-selection
            // check.
            if (BSsites == null) return;

            foreach (BSsite bsSite in BSsites) {
                cboBSsite.Items.Add(new ListItem(bsSite.nm, bsSite.id));
            }
        }

        private void cboBSsite_SelectedIndexChanged(object sender, EventArgs e) {
            // lblUser and lblPass keep their last captions here and in the branches below, and the
            // validation messages show those captions.
            if (cboBSsite.Text == "") {
                txtUser.Enabled = false;
                txtUser.Text = "";
                txtPass.Enabled = false;
                txtPass.Text = "";
                txtEndPoint.Enabled = false;
                txtEndPoint.Text = "";
                return;
            }
            ListItem li = (ListItem)cboBSsite.SelectedItem;
            BSsite clBSsite = this.clBSsite.get((int)li.ItemValue);
            lblBSurl.Text = clBSsite.url;
            lblApiType.Text = clBSsite.api_type;

            // An empty user_nm disables and clears the box, so the fetch and register checks skip
            // it.
            if (clBSsite.user_nm != "") {
                lblUser.Text = clBSsite.user_nm;
                txtUser.Enabled = true;
            } else {
                txtUser.Enabled = false;
                txtUser.Text = "";
            }

            if (clBSsite.pass_nm != "") {
                txtPass.Enabled = true;
                lblPass.Text = clBSsite.pass_nm;
            } else {
                txtPass.Enabled = false;
                txtPass.Text = "";
            }
            // At id 80 or above, the user types the endpoint and the confirm button is off; below
            // 80, the endpoint comes from the service definition. For example, id 80 gives an
            // empty, enabled box, and id 79 shows its stored endpoint.
            if (clBSsite.id >= 80) {
                txtEndPoint.Enabled = true;
                txtEndPoint.Text = "";
                btnSiteConfirm.Enabled = false;
            } else {
                txtEndPoint.Enabled = false;
                txtEndPoint.Text = clBSsite.endpoint;
                btnSiteConfirm.Enabled = true;
            }
        }

        private void btnPreview_Click(object sender, EventArgs e) {
        }

        private void btnReg_Click(object sender, EventArgs e) {
        }

        private void btnSiteConfirm_Click(object sender, EventArgs e) {
            // Does nothing without a selection or when the service has no URL.
            if (cboBSsite.Text == "") return;
            ListItem li = (ListItem)cboBSsite.SelectedItem;
            BSsite clBSsite = this.clBSsite.get((int)li.ItemValue);
            if (clBSsite.url != "") {
                ComFunc.grWebStart(clBSsite.url);
            }
        }

        private void btnGetInfo_Click(object sender, EventArgs e) {
            if (cboBSsite.Text == "") {
                MessageBox.Show("ブログサービスサイトを選択してください", "エラー");
                cboBSsite.Select();
                return;
            }
            // Checks run in the order service, endpoint, user, password and stop at the first
            // failure, moving focus there; a disabled box is never required.
            if ((txtEndPoint.Enabled == true) && (txtEndPoint.Text == "")) {
                MessageBox.Show("投稿先ＵＲＬを入力してください", "エラー");
                txtEndPoint.Select();
                return;
            }

            if ((txtUser.Enabled == true) && (txtUser.Text == "")) {
                MessageBox.Show(lblUser.Text + "を入力してください", "エラー");
                txtUser.Select();
                return;
            }

            if ((txtPass.Enabled == true) && (txtPass.Text == "")) {
                MessageBox.Show(lblPass.Text + "を入力してください", "エラー");
                txtPass.Select();
                return;
            }
            BTsite clBTsite = new BTsite();
            ListItem li = (ListItem)cboBSsite.SelectedItem;
            int Val = (int)li.ItemValue;
            clBTsite.bsite_id = Val;
            clBTsite.user = txtUser.Text;
            clBTsite.pass = txtPass.Text;
            clBTsite.endpoint = txtEndPoint.Text;
            clBTsite.api_type = lblApiType.Text;

            pnlMsg.Visible = true;
            clgrdBlog = new Fgrid(grdBlog);
            mrInitgrdBlog(grdBlog, clgrdBlog);
            // Lets the message panel paint before the synchronous getBloginfo call runs on the UI
            // thread.
            Application.DoEvents();        //他のキューが形式を実行

            BlogUpdate clBlog = new BlogUpdate();
            List<Blog> Blogs = clBlog.getBloginfo(clBTsite);
            // A null result hides the panel with no message, while an empty list reaches the rec
            // check below and shows one.
            if (Blogs == null) {
                pnlMsg.Visible = false;
                return;
            }

            int rec=0;
            foreach (Blog Blog in Blogs) {
                // The tab-separated order matches the columns set up in mrInitgrdBlog.
                string Buf = Blog.blogid + "\t";
                Buf = Buf + Blog.blogName + "\t";
                Buf = Buf + Blog.url + "\t";
                clgrdBlog.AddDetail(Buf);
                btnSiteReg.Visible = true;
                rec++;
            }
            clgrdBlog.setVisible(true);
            clgrdBlog.noselect();
            pnlMsg.Visible = false;
            
            if (rec == 0) {
                MessageBox.Show("登録情報が取得できませんでした。\r\n"+
                    lblUser.Text+"と"+lblPass.Text+"を確認してください", "エラー");
                cboBSsite.Select();
            }
        }

        private void btnSiteReg_Click(object sender, EventArgs e) {
            if (cboBSsite.Text == "") {
                MessageBox.Show("ブログサービスサイトを選択してください", "エラー");
                cboBSsite.Select();
                return;
            }

            // Unlike the fetch, registration does not check the endpoint box.
            if ((txtUser.Enabled==true) && (txtUser.Text == "")) {
                MessageBox.Show(lblUser.Text + "を入力してください", "エラー");
                txtUser.Select();
                return;
            }

            if ((txtPass.Enabled == true) && (txtPass.Text == "")) {
                MessageBox.Show(lblPass.Text + "を入力してください", "エラー");
                txtPass.Select();
                return;
            }
            BTsite clBTsite = new BTsite();

            ListItem li = (ListItem)cboBSsite.SelectedItem;
            int Val = (int)li.ItemValue;
            clBTsite.bsite_id = Val;
            clBTsite.user = txtUser.Text;
            clBTsite.pass = txtPass.Text;
            // Loaded only for an edited site; for a new one the label keeps its empty designer
            // text.
            clBTsite.senddate = lblDate.Text;
            clBTsite.api_type = lblApiType.Text;
            clBTsite.endpoint = txtEndPoint.Text;

            int rec = 0;
            // Starts below the header row. With a new registration, each titled row with an id is
            // added, so three such rows mean three Add calls and rec 3; when editing, only the
            // first is used.
            for (int i = grdBlog.Rows.Fixed; i <= grdBlog.Rows.Count-1; i++) {
                if (grdBlog.GetData(i, 1) == "" || grdBlog.GetData(i, 0) == null) continue;
                if ((string)grdBlog.GetData(i, 1) != "") {
                    BTsiteList clBTsiteList = new BTsiteList();
                    clBTsite.title = (string)grdBlog.GetData(i, 1);
                    clBTsite.url = (string)grdBlog.GetData(i, 2);
                    clBTsite.blog_id = (string)grdBlog.GetData(i, 0);
                    if (frmBsiteList.giSiteId >= 0) {
                        // 編集時は先頭のブログ行で登録済みのブログを更新する。状態、Ping日など
                        // この画面に無い項目は登録済みのまま。
                        BTsite clStored = clBTsiteList.get(frmBsiteList.giSiteId);
                        clStored.bsite_id = clBTsite.bsite_id;
                        clStored.user = clBTsite.user;
                        clStored.pass = clBTsite.pass;
                        clStored.title = clBTsite.title;
                        clStored.url = clBTsite.url;
                        clStored.blog_id = clBTsite.blog_id;
                        clBTsiteList.Update(clStored);
                        rec++;
                        break;
                    }
                    // The same clBTsite is reused for each row, with title, URL and blog id
                    // replaced before each call.
                    clBTsiteList.Add(clBTsite);
                    rec++;
                }
            }
            // When no row qualifies, nothing is saved and the form stays open with no message.
            if (rec > 0) {
                MessageBox.Show("登録しました", "");
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

    }

    /// <summary>
    /// IDを持ったリスト表示アイテムのためのクラス
    /// </summary>
    class ListItem {
        private string _ItemString;
        private long _ItemValue;

        public ListItem(string Str, long Val) {
            _ItemString = Str;
            _ItemValue = Val;
        }
        /// <summary>
        /// The combo box displays this text, because it shows each item's ToString result.
        /// </summary>
        public override string ToString() {
            return _ItemString;
        }
        public long ItemValue { get { return _ItemValue; } }
    }
}

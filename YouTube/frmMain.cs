using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using timeRegCtrl;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// メイン画面（各設定画面の呼び出し、YouTube動画のブログ投稿、自動投稿）
    /// </summary>
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        /***************************************************************
            [ 処理概要 ]  　画面ロード：使用期限チェック、データフォルダ作成、配色
        ***************************************************************/
        private void frmMain_Load(object sender, EventArgs e)
        {
            CreateReg clReg = new CreateReg();
            if (clReg.checkReg() <= 0)
            {
                MessageBox.Show("使用期限が過ぎました。", "エラー");
                Close();
                return;
            }

            Directory.CreateDirectory(ComFunc.baseUserDir() + "\\conf");
            Directory.CreateDirectory(ComFunc.baseUserDir() + "\\tmp");
            ComFunc.grSetColor();
        }

        #region メニュー
        private void mnuBsiteList_Click(object sender, EventArgs e)
        {
            frmBsiteList frmList = new frmBsiteList();
            frmList.ShowDialog();
            frmList.Dispose();
        }

        private void mnuPingConf_Click(object sender, EventArgs e)
        {
            frmPingConf frmPing = new frmPingConf();
            frmPing.ShowDialog();
            frmPing.Dispose();
        }

        private void mnuConfAff_Click(object sender, EventArgs e)
        {
            frmConfAff frmAff = new frmConfAff();
            frmAff.ShowDialog();
            frmAff.Dispose();
        }

        private void mnuConfTitle_Click(object sender, EventArgs e)
        {
            frmConfTitle frmTitle = new frmConfTitle();
            frmTitle.ShowDialog();
            frmTitle.Dispose();
        }

        private void mnuConfFree_Click(object sender, EventArgs e)
        {
            frmConfFree frmFree = new frmConfFree();
            frmFree.ShowDialog();
            frmFree.Dispose();
        }

        private void mnuConfContribution_Click(object sender, EventArgs e)
        {
            frmConfContribution frmContribution = new frmConfContribution();
            frmContribution.ShowDialog();
            frmContribution.Dispose();
        }

        private void mnuStartForm_Click(object sender, EventArgs e)
        {
            StartForm frmStart = new StartForm();
            frmStart.ShowDialog();
            frmStart.Dispose();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 投稿
        private void btnPost_Click(object sender, EventArgs e)
        {
            if (txtKeyword.Text == "")
            {
                MessageBox.Show("キーワードを入力してください", "エラー");
                txtKeyword.Select();
                return;
            }
            mrPost(txtKeyword.Text);
        }

        /// <summary>
        /// 自動投稿の開始/停止（間隔は自動投稿設定の分数、未設定は3分）
        /// </summary>
        private void btnAuto_Click(object sender, EventArgs e)
        {
            if (tmrAuto.Enabled)
            {
                tmrAuto.Stop();
                btnAuto.Text = "自動投稿開始";
                return;
            }
            AutoConf deta = new AutoConf();
            deta.read();
            int minutes = String.IsNullOrEmpty(deta.Time) ? 3 : int.Parse(deta.Time);
            tmrAuto.Interval = minutes * 60 * 1000;
            tmrAuto.Start();
            btnAuto.Text = "自動投稿停止";
        }

        private void tmrAuto_Tick(object sender, EventArgs e)
        {
            mrPost(txtKeyword.Text);
        }

        /// <summary>
        /// キーワードのまだ使っていない動画を、有効な全ブログに投稿する
        /// </summary>
        private void mrPost(string keyword)
        {
            // 動画検索（find は結果を一覧に足していくので毎回新しいインスタンス）
            YouTube youTube = new YouTube();
            youTube.find(keyword);
            UseYouTubeList useList = new UseYouTubeList();
            YouTube video = null;
            foreach (YouTube you in youTube.getList())
            {
                UseYouTube used = useList.get(you.Url);
                if (used == null || used.url == null)
                {
                    video = you;
                    break;
                }
            }
            if (video == null)
            {
                msg("[" + keyword + "] 投稿できる動画がありません");
                return;
            }

            List<BTsite> BTsites = new BTsiteList().ReadStatusOk();
            if (BTsites == null || BTsites.Count == 0)
            {
                msg("投稿先のブログがありません");
                return;
            }

            // タイトル：タイトルパターン＋動画タイトル
            TitleConf titleConf = new TitleConf();
            titleConf.read();
            string title = titleConf.Title + video.Title;

            // 本文：動画、説明、自由文、商品、広告、リンク
            string body = "<object width=\"425\" height=\"344\"><param name=\"movie\" value=\"" + video.Url + "\"></param>" +
                          "<embed src=\"" + video.Url + "\" type=\"application/x-shockwave-flash\" width=\"425\" height=\"344\"></embed></object><br />\r\n";
            body += video.Description + "<br />\r\n";
            FreeConf freeConf = new FreeConf();
            freeConf.read();
            body += freeConf.Free + "<br />\r\n";
            body += msProducts(keyword);

            AdConf adConf = new AdConf();
            adConf.read();
            if (!String.IsNullOrEmpty(adConf.Url)) body += msLink(adConf.Url, adConf.Title);
            if (!String.IsNullOrEmpty(adConf.Msg)) body += adConf.Msg + "<br />\r\n";

            Memo memo = new Memo();
            memo.read();
            body += msLink(memo.NewsLinkUrl, memo.NewsLinkTitle);
            body += msLink(memo.KWLinkUrl1, memo.KWLinkTitle1);
            body += msLink(memo.KWLinkUrl2, memo.KWLinkTitle2);
            body += msLink(memo.KWLinkUrl3, memo.KWLinkTitle3);
            body += msLink(memo.KWLinkUrl4, memo.KWLinkTitle4);
            body += msLink(memo.KWLinkUrl5, memo.KWLinkTitle5);

            foreach (BTsite site in BTsites)
            {
                BlogUpdate blogUpdate = new BlogUpdate();
                blogUpdate.update_blog_title = title;
                blogUpdate.update_blog_message = body;
                blogUpdate.update_blog_publish = 1;
                string result = blogUpdate.exec(site);
                if (result == "" && site.api_type != "1") result = "[ブログ投稿] 送信しました。";
                msg("【" + site.title + "】" + result);
            }

            // 使用済みに登録し、30日より前の分を削除する
            UseYouTube useYouTube = new UseYouTube();
            useYouTube.url = video.Url;
            useYouTube.usedate = ComFunc.glGetToday().ToString();
            useList.Add(useYouTube);
            DateTime before = DateTime.Now.AddDays(-30);
            useList.Delete(before.Year * 10000 + before.Month * 100 + before.Day);
        }

        /// <summary>
        /// IDが設定されている各ショップの商品タグ（価格表示が "1" なら価格も）
        /// </summary>
        private string msProducts(string keyword)
        {
            Conf conf = new Conf();
            conf.read();
            Product product = new Product();
            if (!String.IsNullOrEmpty(conf.Rakuten_DeveloperId) && !String.IsNullOrEmpty(conf.Rakuten_AfriId))
                product.getListRakuten(conf.Rakuten_DeveloperId, conf.Rakuten_AfriId, keyword);
            if (!String.IsNullOrEmpty(conf.AWSAccessKeyId) && !String.IsNullOrEmpty(conf.AMZNScret) && !String.IsNullOrEmpty(conf.AMZNAssociateTag))
                product.getListAmazon(conf.AMZNAssociateTag, conf.AMZNScret, conf.AWSAccessKeyId, keyword);
            if (!String.IsNullOrEmpty(conf.Denno_email) && !String.IsNullOrEmpty(conf.Denno_id))
                product.getListDennou_nise(conf.Denno_email, conf.Denno_id, keyword, "1");
            if (!String.IsNullOrEmpty(conf.InfoTop_aid))
                product.getListInfotop(conf.InfoTop_aid, keyword);

            string tags = "";
            foreach (Product item in product.getList())
            {
                tags += item.Tag;
                if (conf.Disp_Price == "1") tags += item.Price;
                tags += "<br />\r\n";
            }
            return tags;
        }

        private string msLink(string url, string title)
        {
            if (String.IsNullOrEmpty(url)) return "";
            return "<a href=\"" + url + "\" target=\"_blank\">" + title + "</a><br />\r\n";
        }

        private void msg(string asStr)
        {
            txtResult.AppendText(asStr + "\r\n");
        }
        #endregion
    }
}

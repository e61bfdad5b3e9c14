/*
 * Sends blog update pings for each blog site selected in frmBsiteList to each destination listed
 * by PingConfList, writing progress to the message box. btnPing_Click loops over the selected ids
 * on the UI thread and calls mrPngsend for each. mrPngsend looks up the site, calls mbPngRun once
 * per destination, then records the ping date through BTsiteList. mbPngRun builds an XML-RPC
 * request, POSTs it and checks the flerror values in the reply. The Stop button sets mbStop, which
 * Application.DoEvents lets take effect and which ends the loops early; mbErr is shared between
 * mrPngsend and mbPngRun.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Xml;
using System.Web;

namespace YouTubeブログ投稿
{
    public partial class frmPingSend : Form
    {
        /// <summary>
        /// Destination list, reloaded from PingConfList for each site in mrPngsend.
        /// </summary>
        List<PingConf> PingConfs;

        public frmPingSend()
        {
            InitializeComponent();
        }
        /// <summary>
        /// btnCloseクリック時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #region "btnStop Click"
        /// <summary>
        /// btnStopクリック時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            mbStop = true;
            btnStop.Enabled = false;
        }
        #endregion
        /// <summary>
        /// btnPingクリック時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void btnPing_Click(object sender, EventArgs e)
        {
            // Turns off the cross-thread control access check for all controls; the sending loop
            // itself runs on the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;//警告メッセージ出さなくする

            // 処理を続行しますか？//
            switch (MessageBox.Show("Ping送信を開始しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    break;

                case DialogResult.No:
                    return;
            }

            //初期化
            mbAllErr = false;
            mbStop = false;
            // Ping and Close are disabled while sending so neither can be used during
            // Application.DoEvents; Stop is the only active button.
            btnClose.Enabled = false;
            btnPing.Enabled = false;
            btnStop.Enabled = true;
            msg("Ping送信開始");
            //選択されているすべてのyoutubeコンテンツに対してPingを送信する
            for (int I = 0; I < frmBsiteList.selList.Count; I++)
            {
                if (mbStop)
                    break;
                mbErr = false;
                // Each selected entry is converted to an int blog id; mbErr is reset first because
                // mbPngRun only ever sets it to true.
                this.mrPngsend(Convert.ToInt32(frmBsiteList.selList[I]));
            }
            // The buttons are restored whether the loop finished or was stopped.
            btnPing.Enabled = true;
            btnClose.Enabled = true;
            btnStop.Enabled = false;

            // The completion message and dialog appear only if Stop was not pressed.
            if (!mbStop)
            {
                msg("Ping送信終了");
                MessageBox.Show("Ping送信終了");
            }
        }

        #region "Ping送信"
        /// <summary>
        /// Ping送信
        /// </summary>
        /// <param name="aiId">Blogのid</param>
        /// <remarks></remarks>
        private void mrPngsend(int aiId)
        {
            try
            {
                BTsiteList bTsiteList = new BTsiteList();
                BTsite bTsite = bTsiteList.get(aiId);
                // An unknown id skips the site with no start message and no ping date update.
                if (bTsite == null) return;
                msg("【" + bTsite.title + "】開始");
                string sBlogUrl = bTsite.url;
                string sBlogTitle = bTsite.title;
                // PingConfリスト
                PingConfList pingConfList = new PingConfList();
                PingConf pingConf = new PingConf();
                // A null list ends this site without updating its ping date.
                PingConfs = pingConfList.Read();
                if (PingConfs == null)
                    return;
                // リストを表示
                foreach (PingConf pc in PingConfs)
                {
                    mbErr = false;
                    // mbErr here receives mbPngRun's result, where true means success, replacing
                    // the value mbPngRun set while parsing; the destination URL is passed both as
                    // URL and as display name.
                    mbErr = this.mbPngRun(sBlogUrl, sBlogTitle, pc.PngUrl, pc.PngUrl);
                    if (mbErr)
                    {
                        msg(pc.PngUrl + "　Ping送信成功");
                        mbAllErr = true;
                    }
                    else
                    {
                        msg(pc.PngUrl + "　Ping送信失敗！！");
                    }

                    // Checked after each destination, so Stop takes effect between requests.
                    if (mbStop)
                        break;
                }

                //DB更新
                BTsiteList bTsiteList1 = new BTsiteList();
                // The ping date is updated after the destination loop even if some pings failed or
                // Stop ended the loop early.
                bTsiteList1.Read();
                bTsiteList1.UpdatePingdate(aiId);
                mbAllErr = true;

                msg("【" + bTsite.title + "】終了");
            }
            catch (Exception ex)
            {
                msg(ex.Message);
            }

        }

        /// <summary>
        /// ping送信
        /// </summary>
        /// <param name="asBlogUrl">ブログのＵＲＬ</param>
        /// <param name="asBlogNm">ブログ名</param>
        /// <param name="asPngUrl">Ping送信先のURL</param>
        /// <param name="asPngnm">Ping送信先の名称</param>
        private bool mbPngRun(string asBlogUrl, string asBlogNm, string asPngUrl, string asPngnm)
        {
            string url = asPngUrl;
            string strSoap = "";

            try
            {
                //用途に応じ、SOAPリクエスト用xmlの文頭部を変更
                if (asPngUrl.IndexOf("google") >= 0)
                {
                    //google /blogsearch.google.com/ping/RPC2
                    strSoap = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                    // URLs containing "google" (case-sensitive) get extendedPing with four params:
                    // blog name, blog URL twice, and blog URL plus "/atom.xml".
                    strSoap = strSoap + "<methodCall><methodName>weblogUpdates.extendedPing</methodName>";
                    strSoap = strSoap + "<params>";
                    strSoap = strSoap + "<param><value><string>{0}</string></value></param>";
                    strSoap = strSoap + "<param><value><string>{1}</string></value></param>";
                    strSoap = strSoap + "<param><value><string>{2}</string></value></param>";
                    strSoap = strSoap + "<param><value><string>{3}</string></value></param>";
                    strSoap = strSoap + "</params></methodCall>";
                    // Values are HTML-encoded so characters such as & and < in a blog name or URL
                    // cannot break the XML; for example "A&B" is sent as "A&amp;B".
                    strSoap = string.Format(strSoap,HttpUtility.HtmlEncode(asBlogNm),HttpUtility.HtmlEncode(asBlogUrl),HttpUtility.HtmlEncode(asBlogUrl),HttpUtility.HtmlEncode(asBlogUrl + "/atom.xml"));
                }
                else
                {
                    //topsy/rpc.pingomatic.com/ping
                    strSoap = @"<?xml version=""1.0"" encoding=""UTF-8"" ?>";
                    // Every other endpoint gets the two-parameter weblogUpdates.ping with the blog
                    // name and URL.
                    strSoap = strSoap + @"<methodCall><methodName>weblogUpdates.ping</methodName>";
                    strSoap = strSoap + @"<params>";
                    strSoap = strSoap + @"<param><value><string>{0}</string></value></param>";
                    strSoap = strSoap + @"<param><value><string>{1}</string></value></param>";
                    strSoap = strSoap + @"</params></methodCall>";
                    strSoap = string.Format(strSoap,HttpUtility.HtmlEncode(asBlogNm),HttpUtility.HtmlEncode(asBlogUrl));//pingにはURLの指定も必要
                }

                //文字列をbyte型配列に変換
                byte[] data = System.Text.Encoding.UTF8.GetBytes(strSoap);
                //リクエスト用のインスタンスを作成
                HttpWebRequest wubRequest = (HttpWebRequest)WebRequest.Create(url);

                //リクエストタイムアウトを設定
                wubRequest.Timeout = 5000;

                //リクエストのメソッドをPOSTに
                wubRequest.Method = "POST";
                //コンテントタイプを"text/xml"に
                wubRequest.ContentType = "text/xml";
                //ポスト送信するデータの長さを指定
                wubRequest.ContentLength = data.Length;

                //リクエストのストリームを作成
                Stream newStream = wubRequest.GetRequestStream();

                //送信するデータを書き込む
                newStream.Write(data, 0, data.Length);
                //ストリームを閉じる
                newStream.Close();

                //////////////////////////////////////////////
                //送信・返答取得
                HttpWebResponse hwrSoap = null;
                // Lets pending UI messages run so a Stop click can set mbStop; the request body
                // has already been sent, but when stopping the response is not read.
                Application.DoEvents();
                if (mbStop)
                {
                    msg("【" + asBlogNm + "】Ping送信を中止しました");
                    return false;
                }
                //返答を読み取りサーバーからの応答を受信するためのStreamReaderを作成
                hwrSoap = (HttpWebResponse)wubRequest.GetResponse();
                Encoding enc = Encoding.GetEncoding("euc-jp");//"UTF-8"にすると文字化けする
                Stream resStrm = hwrSoap.GetResponseStream();
                // A StreamReader with no encoding argument decodes the reply as UTF-8 unless a
                // byte order mark says otherwise.
                StreamReader sr = new StreamReader(resStrm);
                //Streamの終端まで全て読み込む
                string sResult = sr.ReadToEnd();
                sr.Close();
                hwrSoap.Close();
                // An empty reply body counts as a failed ping.
                if (string.IsNullOrEmpty(sResult))
                {
                    msg(asPngnm + " Ping送信先からレスポンスがありません");
                    return false;
                }

                // HTTPステータスを取得
                Regex r = null;
                string sPattern = null;
                Match m = null;
                //改行、空白をなくす
                sResult = ComFunc.gsDelEnter(sResult);
                //響いたXML内の<name>flerror</name>配下の【<boolean>】の値が正常か？
                sPattern = @"<name>flerror</name>.*?<value>.*?<boolean>(?<boolean>.*?)</boolean>";
                // Captures the text of the boolean that follows the flerror name; the lazy .*?
                // keeps each match to the nearest value, so
                // "<name>flerror</name><value><boolean>0</boolean></value>" captures "0".
                r = new Regex(sPattern);
                m = r.Match(sResult);
                // A reply with no flerror member counts as a failed ping.
                if (!m.Success)
                {
                    msg(asPngnm + " エラー発生 リターンコードを取得できません");
                    return false;
                }
                //>0で異常0で正常,boolean の TrueーFalse
                for (; m.Success; m = m.NextMatch())
                {
                    // Any value other than "0" marks the response as failed.
                    if (m.Groups["boolean"].Value != "0")
                    {
                        // mbErr stays true once set, so one nonzero flerror among several matches
                        // fails the whole ping; this relies on the caller resetting it to false
                        // first.
                        mbErr = true;
                    }
                }

                //リターンコード【message】を取得
                sPattern = @"<name>message</name>.*?<value>(.*?)</value>";
                r = new Regex(sPattern);
                m = r.Match(sResult);
                for (; m.Success; m = m.NextMatch())
                {
                }
                //異常チェック
                if (mbErr)
                    return false;
                ////////////////////////////////////////

            }
            catch (Exception e)
            {
                // Any exception, including a timeout after 5000 ms or a WebException from
                // GetResponse on an error HTTP status, is reported only as false, with no message.
                return false;
            }
            // Reached only when the reply had at least one flerror and every one of them was "0".
            return true;
        }
        #endregion

        /// <summary>
        /// msg
        /// </summary>
        /// <param name="asStr">メッセージ</param>
        /// <remarks>
        /// MSGを編集する
        /// </remarks>
        private void msg(string asStr)
        {
            // Appends one line to the result box; it is called from the loop running on the UI
            // thread.
            txtMsg.AppendText(asStr + "\n");
        }

        /// <summary>
        /// Set by btnStop_Click and reset at the start of each run; read between sites, between
        /// destinations and before each response.
        /// </summary>
        private bool mbStop = false;//中止フラグ
        /// <summary>
        /// mbPngRun sets this to true on a nonzero flerror, while mrPngsend resets it and then
        /// stores each destination's success result in it.
        /// </summary>
        private bool mbErr = false;//エラーフラグ
        private bool mbAllErr = false;//エラーフラグ

        private void frmPingSend_Load(object sender, EventArgs e)
        {
            // The form and all three buttons take RGB components from cConst; Color.FromArgb
            // throws if any component is outside 0 to 255.
            this.BackColor = Color.FromArgb(cConst.BACKCOLOR_FORM1, cConst.BACKCOLOR_FORM2, cConst.BACKCOLOR_FORM3);
            btnPing.BackColor = Color.FromArgb(cConst.BACKCOLOR_BTN1, cConst.BACKCOLOR_BTN2, cConst.BACKCOLOR_BTN3);
            btnClose.BackColor =  Color.FromArgb(cConst.BACKCOLOR_BTN1, cConst.BACKCOLOR_BTN2, cConst.BACKCOLOR_BTN3);
            btnStop.BackColor =  Color.FromArgb(cConst.BACKCOLOR_BTN1, cConst.BACKCOLOR_BTN2, cConst.BACKCOLOR_BTN3);
        }
    }
}

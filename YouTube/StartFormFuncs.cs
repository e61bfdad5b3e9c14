/*
 * Does the form-specific work for StartForm on top of ComFunc. InitForm restores the window's size
 * and position from the FormSetting entry for the IP address and form name, ExitAnotherProsess
 * hands control to AnotherStartForm, and DoRegist stores the post body and the form's variables.
 * InitForm must run before DoRegist, because DoRegist uses the _FormSetting and _oFormSetting that
 * InitForm loads. When AnotherProcess is set, InitForm loads neither.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// StartForm：ﾌｫｰﾑ固有処理用クラス
    /// </summary>
    public class StartFormFuncs : ComFunc
    {
        public StartFormFuncs(StartForm rofForm)
        {
            // The form is kept in the base class's _oForm and cast back to StartForm wherever its
            // controls are read.
            _oForm = rofForm;
        }
        public override void InitForm()
        {
            // Another instance is in control, so no settings are loaded and the window keeps its
            // designer size and position.
            if (this.AnotherProcess == true)
            {
                return;
            }
            // ﾌｫｰﾑ基本設定ﾌｧｲﾙの読み込みを行う。
            _oFormSetting = FormSetting.GetInstance();

            // ﾌｫｰﾑ設定取得
            _FormSetting = _oFormSetting.GetData(RsIPAddress, RsFormName);

            this.Form.Size = _FormSetting.Info.FormSize;
            this.Form.Left = _FormSetting.Info.FormRect.left;
            this.Form.Top = _FormSetting.Info.FormRect.top;
        }
        public void GetRakutenIds()
        {
        }

        public void getYahooAppid()
        {
        }


        /// <summary>
        /// 画面終了処理
        /// </summary>
        public override void ExitAnotherProsess()
        {
            // The executable's file name is whatever follows the last backslash; for a path ending
            // in "\Tool.exe" that is "Tool.exe".
            string appname = System.Windows.Forms.Application.ExecutablePath;
            string[] appNameSplit = appname.Split('\\');
            AnotherStartForm anotherStartForm = new AnotherStartForm(appNameSplit[appNameSplit.Length-1]);
            // When Status is false this form stays open; otherwise it is closed.
            if (anotherStartForm.Status == false)
            {
                return;
            }
            _oForm.Close();
        }

        /// <summary>
        /// リストビューの値を取得して、DataSetに登録する
        /// </summary>
        private void registCommon1(List<Setting> sets, Setting set)
        {
            // レコードが空以外がみ処理する
            if (set.iDo != ""
            || set.sName != ""
            || set.sType != ""
            || set.sMemo != "")
            {
                // 区分がヘッダーの場合、貯めていたデータをDataSetに登録する
                if (set.iDo == "図")
                {
                    // The record is filled only inside GetContent. If the dialog closes without
                    // calling it, nothing is added.
                    var setData = new Setting();
                    // 動的ｲﾍﾞﾝﾄで内容を抽出する
                    YoutubeAttest frmYou = new YoutubeAttest();
                    // GetContent is assigned before ShowDialog so that the dialog can call it
                    // while it is open; the delegate reads the name and type from set and writes
                    // into setData.
                    frmYou.GetContent = delegate
                    {
                        setData.iDo = "図";
                        setData.sName = set.sName;
                        setData.sType = set.sType;
                        setData.sMemo = "";

                        // Youtubeの画像を取得する
                        YouTube youtube = new YouTube();
                        youtube.getThumbnail(frmYou.YoutubeUrls);

                        XmlDocument oXml = new XmlDocument();
                        XmlElement oElm;
                        oXml.AppendChild(
                            oXml.CreateXmlDeclaration("1.0", "UTF-8", null));
                        oElm = oXml.CreateElement("Main");
                        oXml.AppendChild(oElm);
                        oElm.SetAttribute("Youtubeurl", frmYou.YoutubeUrls);
                        // The size attribute joins the width and height with "×", so 320 and 240
                        // give "320×240".
                        oElm.SetAttribute("widthheight", frmYou.YoutubeImgX + "×" + frmYou.YoutubeImgY);
                        oElm.InnerText = frmYou.ImgYoutubeField;
                        // sMemo ends up holding the whole document as text: an XML declaration and
                        // one Main element that carries the URL and the size as attributes and
                        // ImgYoutubeField as its text.
                        setData.sMemo = oXml.OuterXml;
                    };
                    // ポップアップ画面を起動する
                    frmYou.ShowDialog();
                    // destoryしてから抜けること。 2009/01/30
                    frmYou.Dispose();
                    // The record is added after the dialog closes, only when GetContent ran.
                    if (setData.iDo == "図") sets.Add(setData);
                }
                // 「文字」または、「それ以外」の場合は、そのままDataSetに値を突っ込む
                else
                {
                    // A record of any other kind is added as it was passed in, not copied.
                    sets.Add(set);
                }
            }
        }

        /// <summary>
        /// A list box or cmbBlog with no selection saves its variables as "".
        /// </summary>
        public void DoRegist()
        {
            // 本文を登録する
            registCommon1(_FormSetting.GetSettings(), new Setting("本", "body", ((StartForm)_oForm).txtRegistBody.Text, ""));

            // フォーム設定取得
            _variableSetList = _oFormSetting.GetVariable(RsIPAddress, RsFormName);

            // フォーム設定格納
            _variableSetList.Set("RAKUTENID", ((StartForm)_oForm).variable_ad_id.Text, "");
            // Each Set pairs a variable name with the control's current text and uses "" as the
            // third argument; the list is handed back with UpdVariable at the end.
            _variableSetList.Set("MODSRC", ((StartForm)_oForm).variable_mod_src.Text, "");
            _variableSetList.Set("NARROWING", ((StartForm)_oForm).variable_ad_narrow_area.Text, "");
            _variableSetList.Set("ENCODING", ((StartForm)_oForm).variable_encoding_area.Text, "");
            // ▼アドレス１
            _variableSetList.Set("DATA1", Convert.ToString(((StartForm)_oForm).listBox1.SelectedItem), "");
            // ▼アドレス２
            _variableSetList.Set("DATA2", Convert.ToString(((StartForm)_oForm).listBox2.SelectedItem), "");
            // ▼アドレス３
            _variableSetList.Set("DATA3", Convert.ToString(((StartForm)_oForm).listBox3.SelectedItem), "");
            // ▼RAKUTEN.LOGINID
            _variableSetList.Set("RAKUTEN.LOGINID", ((StartForm)_oForm).variable_rakuten_loginid.Text, "");
            // ▼RAKUTEN.PASSWORD
            _variableSetList.Set("RAKUTEN.PASSWORD", ((StartForm)_oForm).variable_rakuten_password.Text, "");
            // ▼RAKUTEN.LOGINURL
            _variableSetList.Set("RAKUTEN.LOGINURL", ((StartForm)_oForm).variable_rakuten_loginurl.Text, "");
            // ▼ブログＩＤ取得 2009/02/06
            _variableSetList.Set("BLOGID", ((StartForm)_oForm).cmbBlog.Text, "");

            // Only a Blog chosen in the combo box gives a URL and a name; typed text gives "".
            Blog selectBlog = (Blog)((StartForm)_oForm).cmbBlog.SelectedItem;
            // cmbBlog.Text shows a chosen Blog through ToString, so in that case BLOGID above
            // equals that Blog's blogid.
            _variableSetList.Set("BLOGURL", selectBlog == null ? "" : selectBlog.url, "");
            _variableSetList.Set("BLOGNAME", selectBlog == null ? "" : selectBlog.blogName, "");

            // ▼外部URLタグ
            _variableSetList.Set("URLTEXT", ((StartForm)_oForm).variable_ad_urltext.Text, "");
            // ▼外部URLリンク
            _variableSetList.Set("LINKURL", ((StartForm)_oForm).variable_ad_linkurl.Text, "");

            // Writes the updated variable list back under the same IP address and form name it was
            // read with.
            _oFormSetting.UpdVariable(RsIPAddress, RsFormName, _variableSetList);

        }
    }
}

/*
 * Two settings holders keep their string properties in XML files under the user's conf folder.
 * AdConf stores an ad background image, three candidate titles, a message and a URL. Memo stores a
 * news link and five keyword link title/URL pairs. Each class has plain get/set properties, a
 * read() that loads its file and copies matching children of /root/conf into the backing fields,
 * and a write() that replaces the file with the current property values. AdConf.read also picks
 * Title at random from the non-empty candidate titles, so callers must call read() before using
 * Title.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// Holds the ad settings; Title has no element in the file and is derived in read() from Title1
    /// to Title3, so write() never saves it.
    /// </summary>
    class AdConf
    {
        /// <summary>
        /// The path is built once per instance from ComFunc.baseUserDir(), so read() and write() on
        /// one object use the same file; the conf folder must exist for write() to create it.
        /// </summary>
        string xmlFile = ComFunc.baseUserDir() + @"\conf\adconf.xml";

        /// <summary>
        /// BackGroundImg
        /// </summary>
        string _BackGroundImg;
        public string BackGroundImg
        {
            get { return this._BackGroundImg; }
            set { this._BackGroundImg = value; }
        }
        /// <summary>
        /// Title
        /// </summary>
        string _Title;
        /// <summary>
        /// read() overwrites this with one of Title1 to Title3, so a value set by a caller lasts
        /// only until the next read().
        /// </summary>
        public string Title
        {
            get { return this._Title; }
            set { this._Title = value; }
        }
        /// <summary>
        /// Title1
        /// </summary>
        string _Title1;
        public string Title1
        {
            get { return this._Title1; }
            set { this._Title1 = value; }
        }
        /// <summary>
        /// Title2
        /// </summary>
        string _Title2;
        public string Title2
        {
            get { return this._Title2; }
            set { this._Title2 = value; }
        }
        /// <summary>
        /// Title3
        /// </summary>
        string _Title3;
        public string Title3
        {
            get { return this._Title3; }
            set { this._Title3 = value; }
        }
        /// <summary>
        /// Msg
        /// </summary>
        string _Msg;
        public string Msg
        {
            get { return this._Msg; }
            set { this._Msg = value; }
        }
        /// <summary>
        /// Url
        /// </summary>
        string _Url;
        public string Url
        {
            get { return this._Url; }
            set { this._Url = value; }
        }
        ////////////////////////////////

        /// <summary>
        /// 広告設定ファイルを読込む
        /// </summary>
        public void read()
        {
            // Any failure below, such as a missing file, malformed XML or an empty title list,
            // falls into the empty catch; fields assigned before the failure keep their new values
            // and the rest keep their old ones.
            XmlDocument xmldoc = new XmlDocument();

            try
            {
                //ファイルを開く
                xmldoc.Load(this.xmlFile);

                //要素 "conf" のすべての子を選択
                string elementName = "/root/conf";
                // Only conf elements directly under root are visited; if the file has several,
                // each is applied in turn, so later values win and Title is chosen again for each
                // one.
                XmlNodeList nodeList = xmldoc.SelectNodes(elementName);

                foreach (XmlNode node in nodeList)
                {
                    // Children are matched by element name, so their order in the file does not
                    // matter; unknown elements are ignored and a missing element leaves its field
                    // unchanged.
                    foreach (XmlNode n in node)
                    {
                        if (n.Name == "BackGroundImg")
                        {
                            _BackGroundImg = n.InnerText;
                        }
                        if (n.Name == "Title1")
                        {
                            _Title1 = n.InnerText;
                        }
                        if (n.Name == "Title2")
                        {
                            _Title2 = n.InnerText;
                        }
                        if (n.Name == "Title3")
                        {
                            _Title3 = n.InnerText;
                        }
                        if (n.Name == "Msg")
                        {
                            _Msg = n.InnerText;
                        }
                        if (n.Name == "Url")
                        {
                            _Url = n.InnerText;
                        }
                    }

                    //Titleは3つのタイトルのうちランダムで選ぶ
                    int tickCount = Environment.TickCount;
                    // Seeded with the current millisecond tick count; the post-increment passes
                    // the value before incrementing, so the seed is TickCount itself.
                    Random rnd = new Random(tickCount++);
                    ArrayList al = new ArrayList();

                    // Only titles that are not the empty string become candidates; for example
                    // Title1 "A", Title2 "" and Title3 "C" give the list [A, C].
                    if (_Title1 != "") al.Add(_Title1);
                    if (_Title2 != "") al.Add(_Title2);
                    if (_Title3 != "") al.Add(_Title3);

                    // Next(0, Count) returns an index from 0 to Count-1, so with [A, C] Title
                    // becomes A or C with equal chance; with an empty list al[0] throws and the
                    // catch leaves Title as it was.
                    int ri = rnd.Next(0, al.Count);
                    _Title = (string)al[ri];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 広告設定を書込む
        /// </summary>
        public void write()
        {
            // Any exception, such as a missing conf folder or a locked file, is shown through
            // ComFunc.ShowError and not passed to the caller, so the caller cannot tell whether
            // the save worked.
            try
            {
                // FileMode.Create truncates an existing file, so each write replaces the whole
                // file with the current property values.
                System.IO.FileStream objStreamWrite = new System.IO.FileStream(xmlFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.Xml.XmlTextWriter objXML = new System.Xml.XmlTextWriter(objStreamWrite, Encoding.UTF8);
                objXML.Formatting = System.Xml.Formatting.Indented;

                // Writes the XML declaration with standalone="yes" before the root element.
                objXML.WriteStartDocument(true);

                objXML.WriteStartElement("root");
                // Only namespace declarations are written on root; no element uses them, and
                // read() selects the plain path /root/conf, so loading does not depend on them.
                objXML.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                objXML.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");

                objXML.WriteStartElement("conf");//conf開始

                // These element names must match the names read() compares against, or the value
                // is not loaded back; Title itself is not written.
                objXML.WriteStartElement("BackGroundImg");
                objXML.WriteString(this.BackGroundImg);
                objXML.WriteEndElement();
                objXML.WriteStartElement("Title1");
                objXML.WriteString(this.Title1);
                objXML.WriteEndElement();
                objXML.WriteStartElement("Title2");
                objXML.WriteString(this.Title2);
                objXML.WriteEndElement();
                objXML.WriteStartElement("Title3");
                objXML.WriteString(this.Title3);
                objXML.WriteEndElement();
                objXML.WriteStartElement("Msg");
                objXML.WriteString(this.Msg);
                objXML.WriteEndElement();
                objXML.WriteStartElement("Url");
                objXML.WriteString(this.Url);
                objXML.WriteEndElement();

                // Closes conf, and the next call closes root; the start and end calls must stay
                // balanced for the document to be well formed.
                objXML.WriteEndElement();//conf終わり!

                objXML.WriteEndElement();
                objXML.WriteEndDocument();

                // Closing the writer flushes the buffered XML to the stream; the stream is closed
                // after it.
                objXML.Close();
                objStreamWrite.Close();
            }
            catch (Exception ex)
            {
                ComFunc.ShowError("エラー発生memo.write：" + ex.Message);
            }
        }

    }

    /// <summary>
    /// Holds the news link and five keyword link pairs, following the same read/write pattern as
    /// AdConf but with no derived values.
    /// </summary>
    class Memo
    {
        /// <summary>
        /// A separate file from AdConf's, in the same conf folder, built once per instance.
        /// </summary>
        string xmlFile = ComFunc.baseUserDir() + @"\conf\memo.xml";

        /// <summary>
        ///ニュースLinkタイトル
        /// </summary>
        string _NewsLinkTitle;
        public string NewsLinkTitle
        {
            get { return this._NewsLinkTitle; }
            set { this._NewsLinkTitle = value; }
        }
        /// <summary>
        ///ニュースLinkＵＲＬ
        /// </summary>
        string _NewsLinkUrl;
        public string NewsLinkUrl
        {
            get { return this._NewsLinkUrl; }
            set { this._NewsLinkUrl = value; }
        }

        /// <summary>
        /// KWLinkUrl1
        /// </summary>
        string _KWLinkUrl1;
        public string KWLinkUrl1
        {
            get { return this._KWLinkUrl1; }
            set { this._KWLinkUrl1 = value; }
        }
        /// <summary>
        /// KWLinkTitle1
        /// </summary>
        string _KWLinkTitle1;
        public string KWLinkTitle1
        {
            get { return this._KWLinkTitle1; }
            set { this._KWLinkTitle1 = value; }
        }
        /// <summary>
        /// KWLinkUrl2
        /// </summary>
        string _KWLinkUrl2;
        public string KWLinkUrl2
        {
            get { return this._KWLinkUrl2; }
            set { this._KWLinkUrl2 = value; }
        }
        /// <summary>
        /// KWLinkTitle2
        /// </summary>
        string _KWLinkTitle2;
        public string KWLinkTitle2
        {
            get { return this._KWLinkTitle2; }
            set { this._KWLinkTitle2 = value; }
        }
        /// <summary>
        /// KWLinkUrl3
        /// </summary>
        string _KWLinkUrl3;
        public string KWLinkUrl3
        {
            get { return this._KWLinkUrl3; }
            set { this._KWLinkUrl3 = value; }
        }
        /// <summary>
        /// KWLinkTitle3
        /// </summary>
        string _KWLinkTitle3;
        public string KWLinkTitle3
        {
            get { return this._KWLinkTitle3; }
            set { this._KWLinkTitle3 = value; }
        }
        /// <summary>
        /// KWLinkUrl4
        /// </summary>
        string _KWLinkUrl4;
        public string KWLinkUrl4
        {
            get { return this._KWLinkUrl4; }
            set { this._KWLinkUrl4 = value; }
        }
        /// <summary>
        /// KWLinkTitle4
        /// </summary>
        string _KWLinkTitle4;
        public string KWLinkTitle4
        {
            get { return this._KWLinkTitle4; }
            set { this._KWLinkTitle4 = value; }
        }
        /// <summary>
        /// KWLinkUrl5
        /// </summary>
        string _KWLinkUrl5;
        public string KWLinkUrl5
        {
            get { return this._KWLinkUrl5; }
            set { this._KWLinkUrl5 = value; }
        }
        /// <summary>
        /// KWLinkTitle5
        /// </summary>
        string _KWLinkTitle5;
        public string KWLinkTitle5
        {
            get { return this._KWLinkTitle5; }
            set { this._KWLinkTitle5 = value; }
        }
        ////////////////////////////////
        private int BACKCOLOR_FORM1;
        private int BACKCOLOR_FORM2;
        private int BACKCOLOR_FORM3;
        private int BACKCOLOR_BTN1;
        private int BACKCOLOR_BTN2;
        private int BACKCOLOR_BTN3;
        private int BACKCOLOR_LBL1;
        private int BACKCOLOR_LBL2;
        private int BACKCOLOR_LBL3;

        /// <summary>
        /// メモ状況設定ファイルを読込む
        /// </summary>
        public void read()
        {
            // As in AdConf.read, any load or parse failure is swallowed and the fields keep the
            // values they had before the call.
            XmlDocument xmldoc = new XmlDocument();

            try
            {
                //ファイルを開く
                xmldoc.Load(this.xmlFile);

                //要素 "conf" のすべての子を選択
                string elementName = "/root/conf";
                XmlNodeList nodeList = xmldoc.SelectNodes(elementName);

                foreach (XmlNode node in nodeList)
                {
                    // Each child is compared against every name, so the element order in the file
                    // is free; a missing element leaves its field as it was.
                    foreach (XmlNode n in node)
                    {
                        if (n.Name == "NewsLinkTitle")
                        {
                            _NewsLinkTitle = n.InnerText;
                        }
                        if (n.Name == "NewsLinkUrl")
                        {
                            _NewsLinkUrl = n.InnerText;
                        }

                        if (n.Name == "KWLinkUrl1")
                        {
                            _KWLinkUrl1 = n.InnerText;
                        }
                        if (n.Name == "KWLinkTitle1")
                        {
                            _KWLinkTitle1 = n.InnerText;
                        }
                        if (n.Name == "KWLinkUrl2")
                        {
                            _KWLinkUrl2 = n.InnerText;
                        }
                        if (n.Name == "KWLinkTitle2")
                        {
                            _KWLinkTitle2 = n.InnerText;
                        }
                        if (n.Name == "KWLinkUrl3")
                        {
                            _KWLinkUrl3 = n.InnerText;
                        }
                        if (n.Name == "KWLinkTitle3")
                        {
                            _KWLinkTitle3 = n.InnerText;
                        }
                        if (n.Name == "KWLinkUrl4")
                        {
                            _KWLinkUrl4 = n.InnerText;
                        }
                        if (n.Name == "KWLinkTitle4")
                        {
                            _KWLinkTitle4 = n.InnerText;
                        }
                        if (n.Name == "KWLinkTitle5")
                        {
                            _KWLinkTitle5 = n.InnerText;
                        }
                        if (n.Name == "KWLinkUrl5")
                        {
                            _KWLinkUrl5 = n.InnerText;
                        }

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// メモを書込む
        /// </summary>
        public void write()
        {
            // Errors are shown through ComFunc.ShowError and not rethrown, so callers cannot tell
            // whether memo.xml was saved.
            try
            {
                // Truncates and recreates memo.xml on each call, so every property is written even
                // if unchanged.
                System.IO.FileStream objStreamWrite = new System.IO.FileStream(xmlFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.Xml.XmlTextWriter objXML = new System.Xml.XmlTextWriter(objStreamWrite, Encoding.UTF8);
                objXML.Formatting = System.Xml.Formatting.Indented;

                objXML.WriteStartDocument(true);

                objXML.WriteStartElement("root");
                objXML.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                objXML.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");

                objXML.WriteStartElement("conf");//conf開始

                // The news link pair comes first, then KWLinkUrlN followed by KWLinkTitleN for N
                // from 1 to 5; read() accepts the elements in any order.
                objXML.WriteStartElement("NewsLinkTitle");
                objXML.WriteString(this.NewsLinkTitle);
                objXML.WriteEndElement();

                objXML.WriteStartElement("NewsLinkUrl");
                objXML.WriteString(this.NewsLinkUrl);
                objXML.WriteEndElement();



                objXML.WriteStartElement("KWLinkUrl1");
                objXML.WriteString(this.KWLinkUrl1);
                objXML.WriteEndElement();
                objXML.WriteStartElement("KWLinkTitle1");
                objXML.WriteString(this.KWLinkTitle1);
                objXML.WriteEndElement();

                objXML.WriteStartElement("KWLinkUrl2");
                objXML.WriteString(this.KWLinkUrl2);
                objXML.WriteEndElement();
                objXML.WriteStartElement("KWLinkTitle2");
                objXML.WriteString(this.KWLinkTitle2);
                objXML.WriteEndElement();

                objXML.WriteStartElement("KWLinkUrl3");
                objXML.WriteString(this.KWLinkUrl3);
                objXML.WriteEndElement();
                objXML.WriteStartElement("KWLinkTitle3");
                objXML.WriteString(this.KWLinkTitle3);
                objXML.WriteEndElement();

                objXML.WriteStartElement("KWLinkUrl4");
                objXML.WriteString(this.KWLinkUrl4);
                objXML.WriteEndElement();
                objXML.WriteStartElement("KWLinkTitle4");
                objXML.WriteString(this.KWLinkTitle4);
                objXML.WriteEndElement();

                objXML.WriteStartElement("KWLinkUrl5");
                objXML.WriteString(this.KWLinkUrl5);
                objXML.WriteEndElement();
                objXML.WriteStartElement("KWLinkTitle5");
                objXML.WriteString(this.KWLinkTitle5);
                objXML.WriteEndElement();

                // Closes conf, and the next call closes root; both are needed for a well-formed
                // document.
                objXML.WriteEndElement();//conf終わり!

                objXML.WriteEndElement();
                objXML.WriteEndDocument();

                // Closing the writer flushes the XML before the underlying stream is closed.
                objXML.Close();
                objStreamWrite.Close();
            }
            catch (Exception ex)
            {
                ComFunc.ShowError("エラー発生memo.write：" + ex.Message);
            }
        }
    }
}

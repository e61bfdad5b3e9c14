/*
 * Holds four pairs of affiliate settings, each a selection string defaulting to "0" plus an ID or
 * tag string, and stores them in one XML file under the user directory. read fills the fields from
 * the children of /root/conf, matching each child by element name. write recreates the whole file
 * from the current property values. Nothing is loaded until read runs, so a fresh instance shows
 * the "0" defaults and null IDs.
 */
using System;
using System.Text;

using System.Xml;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    class AffiliConf
    {
        /// <summary>
        /// The path is built once per instance from ComFunc.baseUserDir(), and read and write both
        /// use this same file.
        /// </summary>
        string xmlFile = ComFunc.baseUserDir() + @"\conf\affconf.xml";

        /// <summary>
        /// The four *Sel fields start at "0" and keep that value whenever read finds no matching
        /// element or fails.
        /// </summary>
        string _ValueSel = "0";
        /// <summary>
        /// ID and tag fields stay null until read or a setter assigns them.
        /// </summary>
        string _ValueSid;

        string _A8Sel = "0";
        string _A8Mat;

        string _RakutenSel = "0";
        string _RakutenValuePid;

        string _YahooSel = "0";
        string _YahooValuePid;

        /// <summary>
        /// VALUECOMMERCE使用
        /// </summary>
        public string ValueSel
        {
            get { return _ValueSel; }
            set { _ValueSel = value; }
        }
        /// <summary>
        /// VALUECOMMERCEサイトID
        /// </summary>
        public string ValueSid
        {
            get { return _ValueSid; }
            set { _ValueSid = value; }
        }


        /// <summary>
        /// A8使用
        /// </summary>
        public string A8Sel
        {
            get { return _A8Sel; }
            set { _A8Sel = value; }
        }
        /// <summary>
        /// A8マテリアルタグ
        /// </summary>
        public string A8Mat
        {
            get { return _A8Mat; }
            set { _A8Mat = value; }
        }


        /// <summary>
        /// 楽天アフィリエイト使用
        /// </summary>
        public string RakutenSel
        {
            get { return _RakutenSel; }
            set { _RakutenSel = value; }
        }
        /// <summary>
        /// 楽天アフィリエイトアフィリエイトＩＤ
        /// </summary>
        public string RakutenValuePid
        {
            get { return _RakutenValuePid; }
            set { _RakutenValuePid = value; }
        }


        /// <summary>
        /// Yahoo!アフィリエイト使用
        /// </summary>
        public string YahooSel
        {
            get { return _YahooSel; }
            set { _YahooSel = value; }
        }
        /// <summary>
        /// Yahoo!ｱﾌｨﾘｴｲﾄバリューコマースIDの保存
        /// </summary>
        public string YahooValuePid
        {
            get { return _YahooValuePid; }
            set { _YahooValuePid = value; }
        }


        /// <summary>
        /// XMLファイルより設定値を取得
        /// </summary>
        public void read()
        {


            // Setting XmlResolver to null stops Load from fetching external DTDs or entities that
            // the file refers to.
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            // Any failure here, such as a missing or malformed file, is caught and ignored, and
            // the fields stay as they were. Callers therefore get the defaults rather than an
            // exception.
            try
            {
                xml.Load(xmlFile);
                String xPath = "/root/conf";
                XmlNodeList nodeList = xml.SelectNodes(xPath);

                // Each child of every /root/conf node is matched by name. Unknown names are
                // skipped, and when a name repeats, the last occurrence wins.
                foreach (XmlNode n in nodeList)
                {
                    foreach (XmlNode n2 in n)
                    {
                        // Values are taken as raw InnerText with no validation, so a selection
                        // element holding "yes" is stored as "yes".
                        if (n2.Name == "ValueSel")
                        {
                            _ValueSel = n2.InnerText;
                        }
                        if (n2.Name == "ValueSid")
                        {
                            _ValueSid = n2.InnerText;
                        }

                        if (n2.Name == "A8Sel")
                        {
                            _A8Sel = n2.InnerText;
                        }
                        if (n2.Name == "A8Mat")
                        {
                            _A8Mat = n2.InnerText;
                        }

                        if (n2.Name == "RakutenSel")
                        {
                            _RakutenSel = n2.InnerText;
                        }
                        if (n2.Name == "RakutenValuePid")
                        {
                            _RakutenValuePid = n2.InnerText;
                        }

                        if (n2.Name == "YahooSel")
                        {
                            _YahooSel = n2.InnerText;
                        }
                        if (n2.Name == "YahooValuePid")
                        {
                            _YahooValuePid = n2.InnerText;
                        }
                    }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// XMLファイルへ設定値を保存
        /// </summary>
        public void write()
        {
            // The stream is declared outside the try so the catch can close it if writing fails
            // partway.
            System.IO.FileStream outStream = null;
            try
            {
                // FileMode.Create truncates an existing file, so the previous settings are
                // replaced entirely.
                outStream = new System.IO.FileStream(xmlFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(outStream, System.Text.Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;

                // Passing true writes standalone="yes" in the XML declaration.
                writer.WriteStartDocument(true);
                writer.WriteStartElement("root");
                writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");

                // Element names must match the names read checks for. read ignores their order but
                // not their spelling.
                writer.WriteStartElement("conf");
                writer.WriteStartElement("ValueSel");
                // A null property is written as an empty element, which read then returns as an
                // empty string rather than null.
                writer.WriteString(ValueSel);
                writer.WriteEndElement();
                writer.WriteStartElement("ValueSid");
                writer.WriteString(ValueSid);
                writer.WriteEndElement();

                writer.WriteStartElement("A8Sel");
                writer.WriteString(A8Sel);
                writer.WriteEndElement();
                writer.WriteStartElement("A8Mat");
                writer.WriteString(A8Mat);
                writer.WriteEndElement();

                writer.WriteStartElement("RakutenSel");
                writer.WriteString(RakutenSel);
                writer.WriteEndElement();
                writer.WriteStartElement("RakutenValuePid");
                writer.WriteString(RakutenValuePid);
                writer.WriteEndElement();

                writer.WriteStartElement("YahooSel");
                writer.WriteString(YahooSel);
                writer.WriteEndElement();
                writer.WriteStartElement("YahooValuePid");
                writer.WriteString(YahooValuePid);
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();

                // Closing the writer flushes buffered output before the stream is closed.
                writer.Close();
                outStream.Close();
            }
            catch (Exception ex)
            {
                // The exception is reported through ComFunc.ShowError instead of being rethrown,
                // so callers cannot tell that the save failed.
                if (outStream != null) outStream.Close();
                ComFunc.ShowError("エラー発生memo.write：" + ex.Message);
            }
        }
    }
}

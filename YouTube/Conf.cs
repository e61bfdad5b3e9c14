/*
 * Keeps the IDs and keys for the shopping and affiliate services, plus a price-display flag, and
 * moves them between these fields and conf.xml in the conf folder under ComFunc.baseUserDir().
 * read fills the fields from the file's /urlset/conf elements, and write replaces the file with
 * every current value. A caller that changes only some properties should call read first. write
 * saves all eleven values, so any field that was neither read nor set goes out empty.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// 各サービスのＩＤ等の設定を保持する
    /// </summary>
    internal class Conf
    {
        /// <summary>
        /// Except for _Disp_Price, each backing field stays null until read finds its element or a
        /// setter assigns it.
        /// </summary>
        private string _AWSAccessKeyId;
        private string _AMZNAssociateTag;
        private string _AMZNScret;
        private string _Rakuten_DeveloperId;
        private string _Rakuten_AfriId;
        private string _Yahoo_AppId;
        private string _InfoTop_aid;
        private string _InfoCart_id;
        private string _Denno_id;
        private string _Denno_email;
        /// <summary>
        /// Disp_Price is a "0"/"1" flag kept as text, and "0" stays in place when the file has no
        /// Disp_Price element.
        /// </summary>
        private string _Disp_Price = "0";

        /// <summary>
        /// The path is built once per instance, when the object is created.
        /// </summary>
        private string xmlFile = ComFunc.baseUserDir() + "\\conf\\conf.xml";

        public Conf()
        {
        }

        public string AWSAccessKeyId
        {
            get { return _AWSAccessKeyId; }
            set { _AWSAccessKeyId = value; }
        }

        public string AMZNAssociateTag
        {
            get { return _AMZNAssociateTag; }
            set { _AMZNAssociateTag = value; }
        }

        public string AMZNScret
        {
            get { return _AMZNScret; }
            set { _AMZNScret = value; }
        }

        public string Rakuten_DeveloperId
        {
            get { return _Rakuten_DeveloperId; }
            set { _Rakuten_DeveloperId = value; }
        }

        public string Rakuten_AfriId
        {
            get { return _Rakuten_AfriId; }
            set { _Rakuten_AfriId = value; }
        }

        public string Yahoo_AppId
        {
            get { return _Yahoo_AppId; }
            set { _Yahoo_AppId = value; }
        }

        public string InfoTop_aid
        {
            get { return _InfoTop_aid; }
            set { _InfoTop_aid = value; }
        }

        public string InfoCart_id
        {
            get { return _InfoCart_id; }
            set { _InfoCart_id = value; }
        }

        public string Denno_id
        {
            get { return _Denno_id; }
            set { _Denno_id = value; }
        }

        public string Denno_email
        {
            get { return _Denno_email; }
            set { _Denno_email = value; }
        }

        public string Disp_Price
        {
            get { return _Disp_Price; }
            set { _Disp_Price = value; }
        }

        /// <summary>
        /// 設定ファイルを読み込む
        /// </summary>
        public void read()
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps Load from fetching any DTD or external entity that the file
            // refers to.
            doc.XmlResolver = null;
            try
            {
                // A missing, unreadable or malformed file throws here, the empty catch ends the
                // method, and every field keeps the value it had before.
                doc.Load(xmlFile);
                // Every conf element under the urlset root is visited in document order, so when
                // there are several, the last one that names a setting wins.
                XmlNodeList confNodes = doc.SelectNodes("/urlset/conf");
                foreach (XmlNode confNode in confNodes)
                {
                    // Children are matched by exact, case-sensitive element name, and unknown
                    // names are ignored; an empty element gives "" rather than null.
                    foreach (XmlNode node in confNode)
                    {
                        if (node.Name == "AWSAccessKeyId")
                        {
                            _AWSAccessKeyId = node.InnerText;
                        }
                        if (node.Name == "AMZNAssociateTag")
                        {
                            _AMZNAssociateTag = node.InnerText;
                        }
                        if (node.Name == "AMZNScret")
                        {
                            _AMZNScret = node.InnerText;
                        }
                        if (node.Name == "Rakuten_DeveloperId")
                        {
                            _Rakuten_DeveloperId = node.InnerText;
                        }
                        if (node.Name == "Rakuten_AfriId")
                        {
                            _Rakuten_AfriId = node.InnerText;
                        }
                        if (node.Name == "Yahoo_AppId")
                        {
                            _Yahoo_AppId = node.InnerText;
                        }
                        if (node.Name == "InfoTop_aid")
                        {
                            _InfoTop_aid = node.InnerText;
                        }
                        if (node.Name == "InfoCart_id")
                        {
                            _InfoCart_id = node.InnerText;
                        }
                        if (node.Name == "Denno_id")
                        {
                            _Denno_id = node.InnerText;
                        }
                        if (node.Name == "Denno_email")
                        {
                            _Denno_email = node.InnerText;
                        }
                        if (node.Name == "Disp_Price")
                        {
                            _Disp_Price = node.InnerText;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 設定ファイルに書き込む
        /// </summary>
        public void write()
        {
            // FileMode.Create truncates an existing file or creates a new one, so the old contents
            // are gone even if writing later fails; the conf folder must already exist.
            FileStream fs = new FileStream(xmlFile, FileMode.Create, FileAccess.Write);
            XmlTextWriter writer = new XmlTextWriter(fs, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            // Writes the XML declaration with UTF-8 encoding and standalone="yes".
            writer.WriteStartDocument(true);
            writer.WriteStartElement("urlset");
            // The two namespace declarations are written as plain attributes on the root element.
            writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            writer.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            writer.WriteStartElement("conf");

            writer.WriteStartElement("AWSAccessKeyId");
            // A null property writes no text, so the element comes out empty and read later
            // returns "" for it.
            writer.WriteString(AWSAccessKeyId);
            writer.WriteEndElement();

            writer.WriteStartElement("AMZNAssociateTag");
            writer.WriteString(AMZNAssociateTag);
            writer.WriteEndElement();

            writer.WriteStartElement("AMZNScret");
            writer.WriteString(AMZNScret);
            writer.WriteEndElement();

            writer.WriteStartElement("Rakuten_DeveloperId");
            writer.WriteString(Rakuten_DeveloperId);
            writer.WriteEndElement();

            writer.WriteStartElement("Rakuten_AfriId");
            writer.WriteString(Rakuten_AfriId);
            writer.WriteEndElement();

            writer.WriteStartElement("Yahoo_AppId");
            writer.WriteString(Yahoo_AppId);
            writer.WriteEndElement();

            writer.WriteStartElement("InfoTop_aid");
            writer.WriteString(InfoTop_aid);
            writer.WriteEndElement();

            writer.WriteStartElement("InfoCart_id");
            writer.WriteString(InfoCart_id);
            writer.WriteEndElement();

            // Denno_email comes before Denno_id here, unlike the field order; read matches by
            // name, so the element order does not matter.
            writer.WriteStartElement("Denno_email");
            writer.WriteString(Denno_email);
            writer.WriteEndElement();

            writer.WriteStartElement("Denno_id");
            writer.WriteString(Denno_id);
            writer.WriteEndElement();

            writer.WriteStartElement("Disp_Price");
            writer.WriteString(Disp_Price);
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndDocument();
            // Closing the writer flushes the remaining XML into the file.
            writer.Close();
            fs.Close();
            // The confirmation appears only when every step above succeeded; an exception from
            // opening or writing the file reaches the caller instead.
            MessageBox.Show("登録しました", "");
        }
    }
}

/*
 * Stores one Time string in autoconf.xml under the user base directory. read() copies the Time
 * child of root/conf into the property. write() replaces the file with a root/conf/Time document
 * built from the current value, in the layout read() expects.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using System.IO;

namespace YouTubeブログ投稿
{
    class AutoConf
    {
        private string xmlFile =  ComFunc.baseUserDir() + @"\conf\autoconf.xml";

        private string _Time;
        public string Time { get { return _Time; } set { _Time = value; } }

        public void read()
        {

            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                //XMLファイルをロードする
                xmlDoc.Load(xmlFile);

                //selectNodes(XPath)を使ってroot以下のconfノードを取得する
                string nodePath = @"/root/conf";
                // With several conf elements, the last Time element found wins. A missing or
                // unreadable file is ignored by the empty catch, and Time keeps its earlier value.
                XmlNodeList nodes = xmlDoc.SelectNodes(nodePath);
                foreach (XmlNode node in nodes)
                {
                    //confノードの子のノードを全て処理する
                    foreach (XmlNode n3 in node)
                    {
                        if (n3.Name == "Time")
                        {
                            Time = n3.InnerText;
                        }
                    }
                }

            }
            catch
            {
            }
        }

        public void write()
        {

            try
            {

                // FileMode.Create replaces any existing file; errors while writing are shown with
                // ComFunc.ShowError rather than thrown to the caller.
                FileStream fs = new FileStream(xmlFile, FileMode.Create, FileAccess.Write);
                System.Xml.XmlTextWriter xw =
                  new System.Xml.XmlTextWriter(fs, System.Text.Encoding.UTF8);
                xw.Formatting = System.Xml.Formatting.Indented;

                //ドキュメントの開始
                xw.WriteStartDocument(true);

                //カレントノードを作成（ルートノードを作成）
                xw.WriteStartElement("root");
                xw.WriteAttributeString("xmlns:xsi",
                               "http://www.w3.org/2001/XMLSchema-instance");
                xw.WriteAttributeString("xmlns:xsd",
                               "http://www.w3.org/2001/XMLSchema");

                //confというノードを作成
                xw.WriteStartElement("conf");

                //Timeというノードを作成
                xw.WriteStartElement("Time");
                // An empty Time yields an empty element, which read() turns back into an empty
                // string.
                xw.WriteString(Time);
                xw.WriteEndElement();

                xw.WriteEndElement();
                //ルートノードを閉じる
                xw.WriteEndElement();
                //ドキュメントの終了
                xw.WriteEndDocument();

                xw.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                ComFunc.ShowError("エラー発生memo.write：" + e.Message);
            }
        }
    }
}

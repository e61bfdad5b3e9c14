/*
 * Keeps three candidate titles in titleconf.xml under the user base directory and chooses one of
 * them at random. read() loads root/conf, copies Title1 to Title3 into their fields, and sets
 * Title to a random non-empty candidate. write() replaces the file with the three candidates in
 * the layout read() parses. Title is never written, so it only holds a value after a successful
 * read() or an explicit set.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using System.IO;

namespace YouTubeブログ投稿
{
    class TitleConf
    {
        private string xmlFile =  ComFunc.baseUserDir() + @"\conf\titleconf.xml";

        private string _Title;
        public string Title { get { return _Title; } set { _Title = value; } }

        private string _Title1;
        public string Title1 { get { return _Title1; } set { _Title1 = value; } }

        private string _Title2;
        public string Title2 { get { return _Title2; } set { _Title2 = value; } }

        private string _Title3;
        public string Title3 { get { return _Title3; } set { _Title3 = value; } }

        public void read()
        {

            try
            {
                // Loading a missing or malformed file throws; the empty catch at the end ignores
                // it, and all four properties keep their earlier values.
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                //XMLファイルをロードする

                xmlDoc.Load(xmlFile);

                //selectNodes(XPath)を使ってroot以下のconfノードを取得する
                string nodePath = @"/root/conf";
                XmlNodeList nodes = xmlDoc.SelectNodes(nodePath);
                // Each conf element overwrites only the fields whose elements it contains and then
                // redraws Title, so with several conf elements the last draw stands.
                foreach (XmlNode node in nodes)
                {
                    //confノードの子のノードを全て処理する
                    foreach (XmlNode n3 in node)
                    {
                        if (n3.Name == "Title1")
                        {
                            _Title1 = n3.InnerText;
                        }
                        if (n3.Name == "Title2")
                        {
                            _Title2 = n3.InnerText;
                        }
                        if (n3.Name == "Title3")
                        {
                            _Title3 = n3.InnerText;
                        }
                    }
                    System.Int32 intSeed = System.Environment.TickCount;
                    // System.Random クラスのインスタンスを作成する（Seedを指定）
                    System.Random random = new System.Random(intSeed++);
                    // 乱数の配列
                    System.Collections.ArrayList al = new System.Collections.ArrayList();
                    // Empty strings are excluded, and so are fields left null by a missing element.
                    if (!string.IsNullOrEmpty(_Title1)) al.Add(_Title1);
                    if (!string.IsNullOrEmpty(_Title2)) al.Add(_Title2);
                    if (!string.IsNullOrEmpty(_Title3)) al.Add(_Title3);

                    // Next(0, Count) gives an index from 0 to Count-1. With Title1 "x", Title2 "y"
                    // and Title3 missing, the list is [x, y] and Title becomes "x" or "y". If no
                    // candidate is non-empty, Count is 0, so al[0] throws and the catch leaves
                    // Title unchanged.
                    int iR = random.Next(0, al.Count);
                    _Title = (string)(al[iR]);

                }

            }
            catch
            {
            }
        }

        public void write()
        {

            FileStream fs = null;
            try
            {

                // FileMode.Create replaces the existing file. On an exception the stream is closed
                // and the message goes to ComFunc.ShowError, so nothing is thrown to the caller.
                fs = new FileStream(xmlFile, FileMode.Create, FileAccess.Write);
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

                //Title1というノードを作成
                xw.WriteStartElement("Title1");
                // An empty candidate becomes an empty element, which read() gets back as empty and
                // excludes from the draw.
                xw.WriteString(Title1);
                xw.WriteEndElement();

                xw.WriteStartElement("Title2");
                xw.WriteString(Title2);
                xw.WriteEndElement();

                xw.WriteStartElement("Title3");
                xw.WriteString(Title3);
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
                if (fs != null) fs.Close();
                ComFunc.ShowError("エラー発生memo.write：" + e.Message);
            }
        }
    }
}

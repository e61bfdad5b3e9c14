/*
 * Keeps three optional free-text values in freeconf.xml under the user base directory and picks
 * one of them at random. read() loads the root/conf element, copies its Free1 to Free3 children
 * into the backing fields, and sets Free to a random non-empty one. write() rewrites the whole
 * file from the three properties. Free itself is never stored, so it only holds a drawn value
 * after a successful read() or an explicit set.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using System.IO;

namespace YouTubeブログ投稿
{
    class FreeConf
    {
        /// <summary>
        /// Built once per instance from ComFunc.baseUserDir(), so read() and write() use the same
        /// path.
        /// </summary>
        private string xmlFile =  ComFunc.baseUserDir() + @"\conf\freeconf.xml";

        private string _Free;
        public string Free { get { return _Free; } set { _Free = value; } }

        private string _Free1;
        public string Free1 { get { return _Free1; } set { _Free1 = value; } }

        private string _Free2;
        public string Free2 { get { return _Free2; } set { _Free2 = value; } }

        private string _Free3;
        public string Free3 { get { return _Free3; } set { _Free3 = value; } }

        public void read()
        {

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            //XMLファイルをロードする
            try
            {
                // A missing or malformed file throws here, before any field is assigned; the empty
                // catch below ignores it, so every property keeps its earlier value.
                xmlDoc.Load(xmlFile);

                //selectNodes(XPath)を使ってroot以下のconfノードを取得する
                string nodePath = @"/root/conf";
                XmlNodeList nodes = xmlDoc.SelectNodes(nodePath);
                // If several conf elements exist, each one overwrites the fields it contains and
                // then redraws Free, so the last conf decides the result.
                foreach (XmlNode node in nodes)
                {
                    //confノードの子のノードを全て処理する
                    foreach (XmlNode n3 in node)
                    {
                        if (n3.Name == "Free1")
                        {
                            _Free1 = n3.InnerText;
                        }
                        if (n3.Name == "Free2")
                        {
                            _Free2 = n3.InnerText;
                        }
                        if (n3.Name == "Free3")
                        {
                            _Free3 = n3.InnerText;
                        }
                    }
                    System.Int32 intSeed = System.Environment.TickCount;
                    // System.Random クラスのインスタンスを作成する（Seedを指定）
                    System.Random random = new System.Random(intSeed++);
                    // 乱数の配列
                    System.Collections.ArrayList al = new System.Collections.ArrayList();
                    // Empty strings are excluded, and so are fields left null by a missing element.
                    if (!string.IsNullOrEmpty(_Free1)) al.Add(_Free1);
                    if (!string.IsNullOrEmpty(_Free2)) al.Add(_Free2);
                    if (!string.IsNullOrEmpty(_Free3)) al.Add(_Free3);

                    // Next(0, Count) returns an index from 0 to Count-1. With Free1 "a", Free2 ""
                    // and Free3 "c", the list is [a, c] and Free becomes "a" or "c". When all
                    // three are empty, Count is 0, so al[0] throws, the empty catch swallows it
                    // and Free keeps its previous value.
                    int iR = random.Next(0, al.Count);
                    _Free = (string)(al[iR]);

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

                // FileMode.Create replaces any existing file, so the file ends up holding just the
                // three elements written below. Any exception from here on is reported through
                // ComFunc.ShowError rather than thrown to the caller.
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

                //Free1というノードを作成
                xw.WriteStartElement("Free1");
                // An empty value is written as an empty element, which read() gets back as an
                // empty string and leaves out of the draw.
                xw.WriteString(Free1);
                xw.WriteEndElement();

                xw.WriteStartElement("Free2");
                xw.WriteString(Free2);
                xw.WriteEndElement();

                xw.WriteStartElement("Free3");
                xw.WriteString(Free3);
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

/*
 * Keeps a record of used video URLs and their use dates in an XML file under the user's conf
 * folder, one UseYouTube element with url and usedate children per entry under the root. Each
 * method reloads the file from disk instead of relying on earlier calls, so they can be called in
 * any order. Add creates the file with a Root element when it is missing, Read and get return null
 * when there is no file, and Delete removes entries older than a given usedate and saves the
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// XMLファイルのデータを記入するList
    /// </summary>
    class UseYouTubeList
    {
        //リスト(使用済みYouTube動画)
        List<UseYouTube> UseYouTubes;

        //XMLファイルを開くための準備
        XElement xmldoc;

        //XMLファイル(使用済みYouTube動画)
        string xmlFile = ComFunc.baseUserDir() + "\\conf\\UseYouTube.xml";

        /// <summary>
        /// 初期化
        /// </summary>
        public UseYouTubeList()
        {
            UseYouTubes = new List<UseYouTube>();
        }

        public List<UseYouTube> Read()
        {
            //ファイルがない時
            if (!File.Exists(xmlFile))
            {
                // Callers get null here rather than an empty list, so they must check for it.
                return null;
            }

            //開く
            xmldoc = XElement.Load(xmlFile);
            // Rebuilt on every call, so reading twice doesn't double the entries.
            UseYouTubes = new List<UseYouTube>();

            var UseYouTubeElements = from x in xmldoc.Elements("UseYouTube")
            select x;

            foreach (XElement UseYouTubeElement in UseYouTubeElements)
            {
                UseYouTube UseYouTubeData = new UseYouTube();

                //読込(使用済みYouTube動画)
                UseYouTubeData.url = UseYouTubeElement.Element("url").Value;
                // Each entry needs both url and usedate children, since Element returns null for a
                // missing one and Value is read straight from it.
                UseYouTubeData.usedate = UseYouTubeElement.Element("usedate").Value;

                UseYouTubes.Add(UseYouTubeData);
            }

            return UseYouTubes;
        }

        public UseYouTube get(string url)
        {
            //ファイルがない時
            if (!File.Exists(xmlFile))
            {
                return null;
            }

            //開く
            xmldoc = XElement.Load(xmlFile);

            // The string cast yields null for an entry with no url, so such entries never match a
            // non-null url.
            var UseYouTubeElements = from x in xmldoc.Elements("UseYouTube")
                                     where (string)x.Element("url") == url
                                     select x;

            // Created before the loop, so a missing url returns an object with unset fields, not
            // null; with duplicate urls the last match wins, e.g. dates 100 then 200 give 200.
            UseYouTube UseYouTubeData = new UseYouTube();
            foreach (XElement UseYouTubeElement in UseYouTubeElements)
            {

                //読込(使用済みYouTube動画)
                UseYouTubeData.url = UseYouTubeElement.Element("url").Value;
                UseYouTubeData.usedate = UseYouTubeElement.Element("usedate").Value;

            }

            return UseYouTubeData;
        }

        /// <summary>
        /// Entries whose usedate is strictly less than the argument are removed: passing 500
        /// removes 499 but keeps 500.
        /// </summary>
        public void Delete(long usedate)
        {
            //開く
            xmldoc = XElement.Load(xmlFile);

            //該当する奴を取得
            var UseYouTubeElements =
                (from c in xmldoc.Elements("UseYouTube")
                where (long)c.Element("usedate") < usedate
                select c).ToList();
            //物理削除
            foreach (XElement UseYouTubeElement in UseYouTubeElements)
            {
                // Logged once per removed entry; the file is saved even when nothing matched.
                ComFunc.Log("使用済みYouTube動画リストから30日前を削除しました");
                //remove
                UseYouTubeElement.Remove();
            }
            //保存する
            xmldoc.Save(xmlFile);
        }

        /// <summary>
        /// No duplicate check is made, so the same url can be stored more than once.
        /// </summary>
        public void Add(UseYouTube inData)
        {
            //使用済みYouTube動画の外部ファイルが存在しない場合
            if (!File.Exists(xmlFile))
            {
                //新規を作成する為のxmlデータを設定
                XDeclaration declaration =
                new XDeclaration("1.0", "utf-8", "yes");
                XDocument xmlDecl = new XDocument(declaration,
                                new XElement("Root",
                                new XElement("UseYouTube",
                                new XElement("url", inData.url),
                                new XElement("usedate", inData.usedate)
                            )));
                //データを保存
                xmlDecl.Save(xmlFile);
            }
            else
            {
                //開く
                xmldoc = XElement.Load(xmlFile);

                //外部ファイルに登録する為の形式で保持
                XElement UseYouTubeElement = new XElement("UseYouTube",
                                            new XElement("url", inData.url),
                                            new XElement("usedate", inData.usedate)
                                        );

                //既存の情報にデータを追加
                xmldoc.Add(UseYouTubeElement);

                //保存
                xmldoc.Save(xmlFile);
            }
        }
    }
}

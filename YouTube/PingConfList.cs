/*
 * Manages ping destinations, each an ID and a URL, stored as PingConf elements in one XML file.
 * Every public method reloads the file from disk instead of relying on earlier state, and the
 * methods that change data save it straight back. Add assigns each new ID as one more than the
 * current maximum. get, Update and Delete find entries by that ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// Ping先一覧クラス
    /// </summary>
    class PingConfList
    {
        /// <summary>
        /// Read starts this list anew on every call.
        /// </summary>
        List<PingConf> PingConfs;
        /// <summary>
        /// Each method's Load overwrites this field, so it holds only the tree from the most recent
        /// call.
        /// </summary>
        XElement xmldoc;
        string xmlFile = ComFunc.baseUserDir() + @"\conf\PIngConf.xml";
        public PingConfList()
        {
            PingConfs = new List<PingConf>();
        }

        /// <summary>
        /// 1行取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PingConf get(int id)
        {
            if (!File.Exists(xmlFile)) { return null; }
            xmldoc = XElement.Load(xmlFile);
            // The (int) cast on PngId throws if any PingConf element lacks PngId or holds a
            // non-integer.
            var xml = from x in xmldoc.Elements("PingConf")
                      where (int)x.Element("PngId") == id
                      select x;
            // If no entry matches, this blank object is returned with PngId 0 and a null PngUrl,
            // not null. If several entries match, the last one's values win.
            var PC = new PingConf();
            foreach (var x in xml)
            {
                PC.PngId = int.Parse(x.Element("PngId").Value);
                PC.PngUrl = x.Element("PngUrl").Value;
            }

            return PC;
        }
        /// <summary>
        /// 全取得
        /// </summary>
        /// <returns></returns>
        public List<PingConf> Read()
        {
            // Returns null, not an empty list, when the file does not exist.
            if (!File.Exists(xmlFile)) { return null; }

            xmldoc = XElement.Load(xmlFile);
            PingConfs = new List<PingConf>();
            var xml = from x in xmldoc.Elements("PingConf")
                      select x;
            foreach (var x in xml)
            {
                PingConf oa = new PingConf();
                oa.PngId = int.Parse(x.Element("PngId").Value);
                oa.PngUrl = x.Element("PngUrl").Value;

                PingConfs.Add(oa);

            }

            return PingConfs;
        }

        /// <summary>
        /// １件データ編集
        /// </summary>
        /// <param name="inData"></param>
        public void Update(PingConf inData)
        {

            // The file must already exist, because Load runs without a File.Exists check. When no
            // entry has a matching ID, the file is still saved, unchanged.
            xmldoc = XElement.Load(xmlFile);

            var xml = from c in xmldoc.Elements("PingConf")
                      where (int)c.Element("PngId") == inData.PngId
                      select c;
            foreach (var x in xml)
            {
                x.Element("PngId").Value = inData.PngId.ToString();
                x.Element("PngUrl").Value = inData.PngUrl;
            }

            this.xmldoc.Save(xmlFile);
        }

        /// <summary>
        /// 1件データ削除
        /// </summary>
        /// <param name="id"></param>
        public void Delete(int id)
        {
            xmldoc = XElement.Load(xmlFile);

            var xml = from c in xmldoc.Elements("PingConf")
                      where (int)c.Element("PngId") == id
                      select c;
            // ToList takes a snapshot of the matches first, so removing elements does not disturb
            // the lazy query that is still walking the same children.
            foreach (var x in xml.ToList())
            {
                x.Remove();
            }

            this.xmldoc.Save(xmlFile);
        }
        /// <summary>
        /// データ追加
        /// </summary>
        /// <param name="inData"></param>
        /// <returns></returns>
        public int Add(PingConf inData)
        {
            int maxId = 0;
            if (!File.Exists(xmlFile))
            {
                // A new file gets a Root element holding one entry whose ID is 0. inData.PngId is
                // ignored here and in the else branch.
                XDeclaration dec = new XDeclaration("1.0", "utf-8", "yes");
                XDocument docs = new XDocument(dec, new XElement("Root", new XElement("PingConf", new XElement("PngId", 0),
                                                                                                             new XElement("PngUrl", inData.PngUrl))));
                docs.Save(xmlFile);

                return 0;
            }
            else
            {
                maxId = getMaxId();

                //ファイルの読み込み
                XElement xmoldoc = XElement.Load(xmlFile);

                // Example: stored IDs 0, 1 and 4 give maxId 5, so the new entry gets PngId 5 and 5
                // is returned.
                XElement xml = new XElement("PingConf", new XElement("PngId", maxId),
                                                        new XElement("PngUrl", inData.PngUrl));

                xmoldoc.Add(xml);
                xmoldoc.Save(xmlFile);

                return maxId;
            }
        }

        /// <summary>
        /// IDの最大値を取得
        /// </summary>
        /// <returns></returns>
        private int getMaxId()
        {
            if (!File.Exists(xmlFile)) { return 0; }

            try
            {
                XElement xmldoc = XElement.Load(xmlFile);

                // Max over an empty Root throws, as does a child without PngId. Both cases land in
                // the catch and yield 0.
                int max = (from x in xmldoc.Elements()
                           select (int)x.Element("PngId")).Max();
                return max + 1;
            }
            catch (Exception)
            {
                return 0;
            }

        }
    }
}

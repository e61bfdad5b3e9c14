/*
 * Stores blog site records as BTsite elements under the root of an XML file in the user data
 * folder, and maps them to and from BTsite objects. Every public method loads the file afresh with
 * XElement.Load, so nothing read earlier is reused. Each write method changes the matching
 * elements in the loaded tree and saves the whole file back. Records are found by their id
 * element, and Add assigns a new id as the current maximum plus one. Read, ReadStatusOk and get
 * return null when the file does not exist. Update, MemoUp, StatusUp, UpdateSenddate and Delete
 * let the load exception escape, while UpdatePingdate shows it in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Net.Mail;
using System.IO;

using System.Windows.Forms;
using System.Xml.Linq;

namespace YouTubeブログ投稿
{
    class BTsiteList
    {
        /// <summary>
        /// Full path of the data file; baseUserDir has no trailing separator, so the appended part
        /// starts with a backslash. Nothing in this class creates the conf folder, so Add's first
        /// save needs that folder to exist already.
        /// </summary>
        private string xmlFile = ComFunc.baseUserDir() + @"\conf\BTsite.xml";


        /// <summary>
        /// Read and ReadStatusOk both start this list anew, so a second read on one instance
        /// returns each site once.
        /// </summary>
        List<BTsite> BTsites;

        /// <summary>
        /// Holds only the tree loaded by the most recent call; every method reloads it before use,
        /// so its contents never carry over between calls.
        /// </summary>
        XElement xmldoc;

        //*******************************************************************************
        // 機能　｜コンストラクト
        // 引数　｜なし
        // 戻り値｜なし
        ///*******************************************************************************
        public BTsiteList()
        {
            this.BTsites = new List<BTsite>();
        }


        /// <summary>
        /// Returns every BTsite element as a BTsite, in file order. A missing file gives null
        /// rather than an empty list, so callers must test for null; a root with no BTsite elements
        /// gives an empty list.
        /// </summary>
        public  List<BTsite> Read()
        {
             if(!File.Exists(xmlFile))
                 return null;

             xmldoc = XElement.Load(xmlFile);
             BTsites = new List<BTsite>();

        IEnumerable<XElement> site_list = from site in xmldoc.Elements("BTsite")
                     select site;

        foreach (var item in site_list)
                    {
                        BTsite btsite = new BTsite();
                        // Each of the thirteen child elements must be present, since a missing one
                        // makes Element return null and .Value throw. id, bsite_id and status must
                        // hold integers or int.Parse throws FormatException, which aborts the
                        // whole read.
                        btsite.id = int.Parse(item.Element("id").Value);
                        btsite.bsite_id = int.Parse(item.Element("bsite_id").Value);
                        btsite.title = item.Element("title").Value;
                        btsite.url = item.Element("url").Value;
                        btsite.senddate = item.Element("senddate").Value;
                        btsite.blog_id = item.Element("blog_id").Value;
                        btsite.endpoint = item.Element("endpoint").Value;
                        btsite.api_type = item.Element("api_type").Value;
                        btsite.memo = item.Element("memo").Value;
                        btsite.user = item.Element("user").Value;
                        btsite.pass = item.Element("pass").Value;
                        btsite.pingdate = item.Element("pingdate").Value;
                        btsite.status = int.Parse(item.Element("status").Value);

                        BTsites.Add(btsite);
                    }


                    return BTsites;

            }


        /// <summary>
        /// Uses the same mapping as Read but keeps only records whose status text is exactly "1";
        /// StatusUp toggles that value between "1" and "0".
        /// </summary>
        public List<BTsite> ReadStatusOk()
        {
            if(!File.Exists(xmlFile))
                return null;

            xmldoc = XElement.Load(xmlFile);
            BTsites = new List<BTsite>();

            IEnumerable<XElement> site_list = from site in xmldoc.Elements("BTsite")
                                                 select site;

            foreach (var item in site_list)
            {
                // The test compares strings, so a status stored as "01" or " 1" is skipped here
                // even though int.Parse below would read it as 1.
                if( item.Element("status").Value == "1" )
                {
                    BTsite btsite = new BTsite();
                    btsite.id = int.Parse(item.Element("id").Value);
                    btsite.bsite_id = int.Parse(item.Element("bsite_id").Value);
                    btsite.title = item.Element("title").Value;
                    btsite.url = item.Element("url").Value;
                    btsite.senddate = item.Element("senddate").Value;
                    btsite.blog_id = item.Element("blog_id").Value;
                    btsite.endpoint = item.Element("endpoint").Value;
                    btsite.api_type = item.Element("api_type").Value;
                    btsite.memo = item.Element("memo").Value;
                    btsite.user = item.Element("user").Value;
                    btsite.pass = item.Element("pass").Value;
                    btsite.pingdate = item.Element("pingdate").Value;
                    btsite.status = int.Parse(item.Element("status").Value);

                    BTsites.Add(btsite);
                }
            }


            return BTsites;
        }


        /// <summary>
        /// Returns the record whose id equals the argument. If none matches, the result is a new
        /// BTsite with default field values rather than null. If several records share the id, the
        /// last one's fields win, because each iteration overwrites the same object.
        /// </summary>
        public BTsite get(int id)
        {
            if (!File.Exists(xmlFile))
                return null;

            xmldoc = XElement.Load(xmlFile);

            // The explicit int cast throws if any BTsite lacks an id element or holds a
            // non-integer there, even an element that would not have matched.
            IEnumerable<XElement> site_list = from site in xmldoc.Elements("BTsite")
                                                 where (int)site.Element("id") == id
                                                 select site;

            BTsite btsite = new BTsite();

            foreach (var item in site_list)
            {
                btsite.id = int.Parse(item.Element("id").Value);
                btsite.bsite_id = int.Parse(item.Element("bsite_id").Value);
                btsite.title = item.Element("title").Value;
                btsite.url = item.Element("url").Value;
                btsite.senddate = item.Element("senddate").Value;
                btsite.blog_id = item.Element("blog_id").Value;
                btsite.endpoint = item.Element("endpoint").Value;
                btsite.api_type = item.Element("api_type").Value;
                btsite.memo = item.Element("memo").Value;
                btsite.user = item.Element("user").Value;
                btsite.pass = item.Element("pass").Value;
                btsite.pingdate = item.Element("pingdate").Value;
                btsite.status = int.Parse(item.Element("status").Value);
            }

            return btsite;
        }

        /// <summary>
        /// Overwrites id, bsite_id, title, url, senddate, blog_id, user, pass, pingdate and status
        /// on every element whose id equals inData.id, then saves. endpoint, api_type and memo keep
        /// their stored values, and memo is changed through MemoUp. A null string field throws when
        /// assigned to Value, and no match saves the file unchanged.
        /// </summary>
        public void Update(BTsite inData)
        {
            xmldoc = XElement.Load(xmlFile);

            IEnumerable<XElement> site_list = from site in xmldoc.Elements("BTsite")
                                                 where (int)site.Element("id") == inData.id
                                                 select site;

            foreach (var item in site_list)
            {
                item.Element("id").Value = inData.id.ToString();
                item.Element("bsite_id").Value = inData.bsite_id.ToString();
                item.Element("title").Value = inData.title;
                item.Element("url").Value = inData.url;
                item.Element("senddate").Value = inData.senddate;
                item.Element("blog_id").Value = inData.blog_id;
                item.Element("user").Value = inData.user;
                item.Element("pass").Value = inData.pass;
                item.Element("pingdate").Value = inData.pingdate;
                item.Element("status").Value = inData.status.ToString();

            }

            xmldoc.Save(xmlFile);
        }

        /// <summary>
        /// Replaces only the memo text of the record with the given id and saves; all other fields
        /// stay as stored.
        /// </summary>
        public void MemoUp(int id, string memo)
        {
            xmldoc = XElement.Load(xmlFile);

            IEnumerable<XElement> site_list = from site in xmldoc.Elements("BTsite")
                                                 where (int)site.Element("id") == id
                                                 select site;

            foreach (var item in site_list)
            {
                item.Element("memo").Value = memo;
            }

            xmldoc.Save(xmlFile);
        }

        public void StatusUp(int id)
        {
            //対象となる状態を取得
            xmldoc = XElement.Load(xmlFile);

            IEnumerable<XElement> site_list = from site in xmldoc.Elements("BTsite")
                                                 where (int)site.Element("id") == id
                                                 select site;

            // Toggles the status: "1" becomes "0", and any other text, including "0", empty or
            // malformed values, becomes "1". Two calls on a "0" record therefore leave it at "0"
            // again.
            foreach (var item in site_list)
            {
                if(item.Element("status").Value == "1")
                {
                    item.Element("status").Value = "0";
                }
                else
                {
                    item.Element("status").Value = "1";
                }

            }

            xmldoc.Save(xmlFile);
        }


        //更新日を編集
        public void UpdateSenddate(int id)
        {
            //対象となるセンドデートをアップデート
            xmldoc = XElement.Load(xmlFile);

            IEnumerable<XElement> site_list = from site in xmldoc.Elements("BTsite")
                                                 where (int)site.Element("id") == id
                                                 select site;

            foreach (var item in site_list)
            {
                // Stores the local time as text in the current culture's default format, so the
                // stored form depends on the machine's regional settings; nothing in this class
                // parses it back.
                item.Element("senddate").Value = DateTime.Now.ToString();

            }

            xmldoc.Save(xmlFile);
        }


        //最終PING実行日を編集
        public void UpdatePingdate(int id)
        {
            //対象となるPING実行日をアップデート
            try
            {
                // Unlike the other update methods, this one catches every failure, including a
                // missing file or a failed save, and shows it in a message box instead of
                // throwing.
                xmldoc = XElement.Load(xmlFile);

                IEnumerable<XElement> site_list = from site in xmldoc.Elements("BTsite")
                                                     where (int)site.Element("id") == id
                                                     select site;

                foreach (var item in site_list)
                {
                    // Uses the same current-culture time text as UpdateSenddate.
                    item.Element("pingdate").Value = DateTime.Now.ToString();

                }

                xmldoc.Save(xmlFile);
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }



        // 削除
        public void Delete(int id)
        {
            //対象となるデータを取得
            xmldoc = XElement.Load(xmlFile);

            IEnumerable<XElement> site_list = from site in xmldoc.Elements("BTsite")
                                                 where (int)site.Element("id") == id
                                                 select site;

            // ToList snapshots the matches first, because removing elements while enumerating the
            // live LINQ to XML query can end the enumeration early and leave matches behind.
            foreach (var item in site_list.ToList())
            {
               item.Remove();
            }

            xmldoc.Save(xmlFile);
        }

        //*******************************************************************************
        // 機能　｜データ追加
        // 引数　｜inData - 追加するデータ
        // 戻り値｜int - 付加したID
        //*******************************************************************************
        public int Add(BTsite inData)
        {

            // Holds the id returned to the caller: 0 for the record that creates the file,
            // otherwise the value computed by getMaxId.
            int rtnId = 0;

            if (!File.Exists(xmlFile))
            {
                //新規作成
                XDeclaration dec = new XDeclaration("1.0", "utf-8", "yes");

                // With no file yet, builds a new document whose Root holds this single record with
                // id 0. Readers look child elements up by name, so this child order, which differs
                // from the order Read uses, has no effect.
                XDocument xDoc =
                    new XDocument(
                        dec,
                        new XElement("Root",
                            new XElement("BTsite",
                                new XElement("id", 0),
                                new XElement("bsite_id", inData.bsite_id),
                                new XElement("title", inData.title),
                                new XElement("url", inData.url),
                                new XElement("senddate", inData.senddate),
                                new XElement("pingdate", inData.pingdate),
                                new XElement("blog_id", inData.blog_id),
                                new XElement("endpoint", inData.endpoint),
                                new XElement("api_type", inData.api_type),
                                new XElement("memo", inData.memo),
                                new XElement("status", 1),
                                new XElement("user", inData.user),
                                new XElement("pass", inData.pass)

                            )
                       )
                     );


                xDoc.Save(xmlFile);

                return 0;

            }
            else
            {
                
                //ユーザーＩＤはmaxに＋1で付加
                rtnId = getMaxId() ;


                xmldoc = XElement.Load(xmlFile);

                XElement xml = new XElement("BTsite",
                                new XElement("id", rtnId),
                                new XElement("bsite_id", inData.bsite_id),
                                new XElement("title", inData.title),
                                new XElement("url", inData.url),
                                new XElement("senddate", inData.senddate),
                                new XElement("pingdate", inData.pingdate),
                                new XElement("blog_id", inData.blog_id),
                                new XElement("endpoint", inData.endpoint),
                                new XElement("api_type", inData.api_type),
                                new XElement("memo", inData.memo),
                                new XElement("status", 1),
                                new XElement("user", inData.user),
                                new XElement("pass", inData.pass)
                            );



                // Appends the record as the last child of the root. Status starts at 1 here, as in
                // the new-file branch, whatever inData.status holds.
                xmldoc.Add(xml);
                xmldoc.Save(xmlFile);

                 return rtnId;

            }

        }



        /// <summary>
        /// Returns one more than the largest id among all the root's children, not only BTsite
        /// ones; for example, ids 0, 1 and 4 give 5. Returns 0 when the file is missing or anything
        /// fails, such as an empty root (Max throws on an empty sequence) or a child with no id or
        /// a non-integer id.
        /// </summary>
        private int getMaxId()
        {
            if (!File.Exists(xmlFile))
                return 0;


            try
            {
                //現在の最大IDを取得
                return XElement.Load(xmlFile).Elements().Select(x => (int)x.Element("id")).Max() + 1;

            }
            catch (Exception)
            {
                return 0;
            }


        }



    }


}

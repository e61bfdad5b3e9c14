/*
 * Builds a fixed in-memory table of blog services and looks entries up by numeric id. A caller
 * creates an instance, calls getList to fill that instance's private list, then calls get. Calling
 * get on an instance whose list was never filled finds nothing and returns a blank entry. Each
 * entry holds the service's home page, the posting endpoint, an api_type code ("1" on most
 * entries, "2" on the two feed-based ones), text naming the login fields, an optional feed
 * template and a template file name.
 */
using System.Collections.Generic;

namespace YouTubeブログ投稿
{
    class BSsite
    {
        /// <summary>
        /// Lookup key for get. The table uses 0–11, then 50, 51, 80 and 90, and
        /// BlogUpdate.getBloginfo switches on 50 and 51 to choose a feed parser.
        /// </summary>
        public int    id;
        public string nm;
        public string url;
        /// <summary>
        /// Feed template used only by the non-XML-RPC path of getBloginfo. The literal &lt;ID&gt;
        /// is replaced with the login, so for user abc, .../&lt;ID&gt;/atom.xml becomes
        /// .../abc/atom.xml. It is empty for the XML-RPC entries.
        /// </summary>
        public string url_rss;
        /// <summary>
        /// Request address; BlogUpdate.test takes it from this table by id. It is empty on the
        /// entries with ids 11, 80 and 90.
        /// </summary>
        public string endpoint;
//XML-RPCが1種類しか使えないブログはapi_type=1
        public string api_type;
        /// <summary>
        /// Text naming the credential the service expects, such as an ID, user name or mail
        /// address, not a credential itself; pass_nm does the same for the password.
        /// </summary>
        public string user_nm;
        public string pass_nm;
        /// <summary>
        /// Filled only by getList on this instance. Every entry built inside getList gets its own
        /// empty list, so those entries can't answer get themselves.
        /// </summary>
        private List<BSsite> BSsites;
        /// <summary>
        /// Entries that never assign tmplate keep this default.
        /// </summary>
        public string tmplate="template.html"; 

        /// <summary>
        /// Starting with an empty list lets get run before getList and return a blank entry instead
        /// of failing.
        /// </summary>
        public BSsite()
        {
            BSsites = new List<BSsite> ();
        }
        /// <summary>
        /// Appends the entries and returns the list itself, not a copy. Nothing is cleared first,
        /// so a second call on the same instance appends a second set. get still returns the first
        /// match for an id, but a caller iterating the result would see duplicates.
        /// </summary>
        public List<BSsite> getList()
        {
            BSsite bs1  = new BSsite();
            bs1.id       =0;
            bs1.nm       ="FC2 BLOG";
            bs1.url      ="http://blog.fc2.com/";
            bs1.endpoint ="http://blog.fc2.com/xmlrpc.php";
            bs1.api_type ="1";
            bs1.user_nm  ="メールアドレス";
            bs1.pass_nm  ="パスワード";
            bs1.url_rss  ="";
            BSsites.Add(bs1);

            BSsite bs2  = new BSsite();
            bs2.id       =1;
            bs2.nm       ="さくらのブログ";
            bs2.url      = "http://www.sakura.ne.jp/blog/";
            bs2.endpoint = "http://blog.sakura.ne.jp/rpc/";
            bs2.api_type = "1";
            bs2.user_nm  ="ブログ用ID";
            bs2.pass_nm  ="ブログ用パスワード";
            bs2.url_rss = "";
            bs2.tmplate="template7.html";
            BSsites.Add(bs2);

            BSsite bs3 = new BSsite();
            bs3.id       =2;
            bs3.nm       ="Seesaaブログ";
            bs3.url      = "http://blog.seesaa.jp/";
            bs3.endpoint = "http://blog.seesaa.jp/rpc";
            bs3.api_type = "1";
            bs3.user_nm  ="登録メールアドレス";
            bs3.pass_nm  ="パスワード";
            bs3.url_rss = "";
            bs3.tmplate="template3.html";
            BSsites.Add(bs3);

            BSsite bs4 = new BSsite();
            bs4.id       =3;
            bs4.nm       ="269g";
            bs4.url      = "http://269g.jp/";
            bs4.endpoint = "http://269g.jp/rpc";
            bs4.api_type = "1";
            bs4.user_nm  ="XML-RPC ID";
            bs4.pass_nm  ="XML-RPC パスワード";
            bs4.url_rss = "";
            bs4.tmplate="template4.html";
            BSsites.Add(bs4);

            BSsite bs5 = new BSsite();
            bs5.id       = 4;
            bs5.nm       = "ココログーベーシックフリー";
            bs5.url      = "http://www.cocolog-nifty.com/";
            bs5.endpoint = "https://app.f.cocolog-nifty.com/t/api";
            bs5.api_type = "1";
            bs5.user_nm  = "@niftyユーザー名/ID";
            bs5.pass_nm  = "パスワード";
            bs5.url_rss = "";
            bs5.tmplate="template2.html";
            BSsites.Add(bs5);

            BSsite bs6 = new BSsite();
            bs6.id       =5;
            bs6.nm       ="ココログーベーシック以上";
            bs6.url      = "http://www.cocolog-nifty.com/";
            bs6.endpoint = "https://app.cocolog-nifty.com/t/api";
            bs6.api_type = "1";
            bs6.user_nm  ="@niftyユーザー名/ID";
            bs6.pass_nm  ="パスワード";
            bs6.url_rss = "";
            bs6.tmplate="template2.html";
            BSsites.Add(bs6);

            BSsite bs7 = new BSsite();
            bs7.id       =6;
            bs7.nm       ="ＤＴＩブログ";
            bs7.url      = "http://blog.dtiblog.com/";
            bs7.endpoint = "http://blog.dtiblog.com/xmlrpc.php";
            bs7.api_type = "1";
            bs7.user_nm  ="ログインＩＤ";
            bs7.pass_nm  ="パスワード";
            bs7.url_rss = "";
            BSsites.Add(bs7);

            BSsite bs8 = new BSsite();
            bs8.id       = 7;
            bs8.nm       = "ヤプログ";
            bs8.url      = "http://www.yaplog.jp/";
            bs8.endpoint = "http://www.yaplog.jp/xmlrpc";
            bs8.api_type = "1";
            bs8.user_nm  = "ユーザー名";
            bs8.pass_nm  = "パスワード";
            bs8.url_rss = "";
            BSsites.Add(bs8);

            BSsite bs9 = new BSsite();
            bs9.id       =8;
            bs9.nm       ="Gooプログ";
            bs9.url      = "http://blog.goo.ne.jp/";
            bs9.endpoint = "http://blog.goo.ne.jp/xmlrpc.php";
            bs9.api_type = "1";
            bs9.user_nm  ="ログインメールアドレス";
            bs9.pass_nm  ="パスワード";
            bs9.url_rss = "";
            
            BSsite bs10 = new BSsite();
            bs10.id       = 9;
            bs10.nm       = "JUGEMブログ";
            bs10.url      = "http://jugem.jp/";
            bs10.endpoint = "http://b00003.jugem.jp/admin/xmlrpc.php";
            bs10.api_type = "1";
            bs10.user_nm  = "JugemKey ID";
            bs10.url_rss  = "";
            bs10.pass_nm  = "パスワード";

            BSsite bs11 = new BSsite();
            bs11.id       =10;
            bs11.nm       ="Nertlaputa";
            bs11.url      = "http://blog.netlaputa.ne.jp/";
            bs11.endpoint = "http://blog.netlaputa.ne.jp/rpc/mt-xmlrpc.cgi";
            bs11.api_type = "1";
            bs11.user_nm  ="ログインメールアドレス";
            bs11.pass_nm  ="パスワード";
            bs11.url_rss  = "";
            bs11.tmplate="template6.html";
            BSsites.Add(bs11);

            BSsite bs12 = new BSsite();
            bs12.id       = 11;
            bs12.nm       = "wordpress.com";
            bs12.url      = "http://WordPress.com/";
            bs12.endpoint = "";
            bs12.api_type = "1";
            bs12.user_nm  = "ユーザー名";
            bs12.pass_nm  = "パスワード";
            bs12.url_rss  = "";
            bs12.tmplate="template6.html";

            // The entries from id 50 on carry a url_rss template; getBloginfo reads the blog name
            // and address from that feed instead of making an XML-RPC call.
            BSsite bs50 = new BSsite();
            bs50.id       = 50;
            bs50.nm       = "ライブドアブログ";
            bs50.url      = "http://blog.livedoor.com/";
            bs50.endpoint = "http://cms.blog.livedoor.com/atom";
            bs50.api_type = "2";
            bs50.user_nm  = "ID";
            bs50.pass_nm  = "パスワード";
            bs50.url_rss = "http://blog.livedoor.jp/<ID>/atom.xml";
            bs50.tmplate="template5.html";
            BSsites.Add(bs50);

            BSsite bs51 = new BSsite();
            bs51.id       = 51;
            bs51.nm       = "アメブロ";
            bs51.url      = "http://www.ameba.jp/";
            bs51.endpoint = "http://ameblo.jp/servlet/_atom/blog";
            bs51.api_type = "2";
            bs51.user_nm  = "ID";
            bs51.pass_nm  = "パスワード";
            bs51.url_rss = "http://rssblog.ameba.jp/<ID>/rss20.xml";
            BSsites.Add(bs51);

            BSsite bs80 = new BSsite();
            bs80.id       = 80;
            bs80.nm       = "ＭＴ";
            bs80.url      = "";
            bs80.api_type = "1";
            bs80.endpoint = "";
            bs80.user_nm  = "ユーザー名";
            bs80.pass_nm  = "パスワード";
            bs80.url_rss = "";
            BSsites.Add(bs80);

            BSsite bs90 = new BSsite();
            bs90.id       = 90;
            bs90.nm       = "その他ブログサイト(標準xml-rpc)";
            bs90.url      = "";
            bs90.api_type = "1";
            bs90.endpoint = "";
            bs90.user_nm  = "ユーザーID";
            bs90.pass_nm  = "パスワード";
            bs90.url_rss = "";
            BSsites.Add(bs90);


            return BSsites;
        }
        /// <summary>
        /// Linear search that returns the first entry with a matching id. On no match it returns a
        /// new BSsite with default fields: id 0, which is also the first table entry's id, null
        /// strings and the default template. Callers therefore get null endpoint and url_rss values
        /// rather than an exception.
        /// </summary>
        public BSsite get(int id)
        {
            BSsite s1 = new BSsite();
            if (BSsites == null) return s1;
            foreach (BSsite s in BSsites)
            {
                if (s.id == id) { return s; }
            }
            return s1;
        }
    }
}

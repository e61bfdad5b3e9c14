/*
 * Talks to blog services over HTTP to test a login, list the user's blogs and publish a post. Each
 * public method takes a BTsite carrying the site id, endpoint, api_type, blog id and credentials.
 * api_type "1" selects hand-built XML-RPC calls, and any other value selects the feed or Atom
 * path. Before calling exec, a caller sets update_blog_title, update_blog_message and
 * update_blog_publish. exec answers XML-RPC sites with a status string and hands everything else
 * to execAtom. A successful post, on either path, records the send date through BTsiteList.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Text;
using System.Web;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace YouTubeブログ投稿
{
    class BlogUpdate
    {
        /// <summary>
        /// Post title for exec. It is HTML-encoded into the XML-RPC struct or the Atom title, so
        /// markup in it arrives as literal text.
        /// </summary>
        public string update_blog_title;
        /// <summary>
        /// Post body. It is sent HTML-encoded as the XML-RPC description, or as base64 of its UTF-8
        /// bytes in the Atom content.
        /// </summary>
        public string update_blog_message;
        /// <summary>
        /// Concatenated verbatim inside &lt;boolean&gt;, so keep it 0 or 1; for example, 1 gives
        /// &lt;boolean&gt;1&lt;/boolean&gt;. The Atom path ignores it.
        /// </summary>
        public int update_blog_publish=0;
        /// <summary>
        /// Result list of getBloginfo, replaced with a new list at the start of each call.
        /// </summary>
        private List<Blog> Blogs;
        public BlogUpdate()
        {
         
        }

        /// <summary>
        /// Replaces every occurrence of pass before a request body is logged. Callers pass the
        /// HTML-encoded password because that is the form in the body: a&amp;b appears there as
        /// a&amp;amp;b. The early return also keeps string.Replace from getting an empty oldValue,
        /// which throws.
        /// </summary>
        private string maskPass(string data, string pass)
        {
            if (String.IsNullOrEmpty(data) || String.IsNullOrEmpty(pass)) return data;
            return data.Replace(pass, "********");
        }

        /// <summary>
        /// Checks a login by calling blogger.getRecentPosts for one post. The endpoint comes from
        /// the BSsite table by bsite_id, not from a_blogobj.endpoint as in the other methods. Any
        /// params element in the reply counts as success; an XML-RPC fault reply has none and falls
        /// through to the failure message. Network errors, HTTP error statuses (GetResponse throws
        /// WebException) and malformed XML all land in the catch and are shown.
        /// </summary>
        public void test(BTsite a_blogobj)
        {
            try
            {
                BSsite BSs = new BSsite();
                // getList has to run before get. Otherwise get returns a blank entry with a null
                // endpoint, and creating the request throws into the catch.
                BSs.getList();
                BSsite BS = BSs.get(a_blogobj.bsite_id);
                string endpoint = BS.endpoint;
                string blog_id = a_blogobj.blog_id;
                string user = a_blogobj.user;
                string pass = a_blogobj.pass;
                string url = endpoint;
                string strData = "";
                ComFunc.Log("接続テスト開始：" + endpoint);
                // Parameter order is app key, blog id, user, password, post count. HtmlEncode
                // escapes <, > and &, so the values can't break the XML.
                strData =
                "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>" +
                "<methodCall><methodName>blogger.getRecentPosts</methodName>" +
                "<params>" +
                "<param><value><string>test</string></value></param>" +
                "<param><value><string>" + HttpUtility.HtmlEncode(blog_id) + "</string></value></param>" +
                "<param><value><string>" + HttpUtility.HtmlEncode(user) + "</string></value></param>" +
                "<param><value><string>" + HttpUtility.HtmlEncode(pass) + "</string></value></param>" +
                "<param><value><int>1</int></value></param>" +
                "</params></methodCall>";

                ComFunc.Log(maskPass(strData, HttpUtility.HtmlEncode(pass)));

                //送受信用バイト配列
                byte[] byteRequestData = System.Text.Encoding.UTF8.GetBytes(strData);

                //リクエストの準備
                System.Net.HttpWebRequest webReq =
                    (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                webReq.Method = "POST";
                webReq.ContentType = "text/xml";
                // The length is in UTF-8 bytes, not characters. A Japanese character takes 3
                // bytes, so strData.Length would declare too short a body.
                webReq.ContentLength = byteRequestData.Length;

                //送信
                System.IO.Stream reqStream = webReq.GetRequestStream();
                reqStream.Write(byteRequestData, 0, byteRequestData.Length);
                // The bytes written must equal ContentLength, and the stream has to be closed
                // before GetResponse sends the request.
                reqStream.Close();


                System.Net.HttpWebResponse webRes = null;

                // Lets the form process pending messages once before the blocking GetResponse
                // call.
                Application.DoEvents();
                webRes = (System.Net.HttpWebResponse)webReq.GetResponse();

                System.IO.Stream resStream = webRes.GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(resStream);
                string strResult = sr.ReadToEnd();
                sr.Close();
                webRes.Close();
                ComFunc.Log(strResult);  //HTML結果を表示
                // An empty body would make LoadXml throw; this check reports it with a specific
                // message first.
                if (String.IsNullOrEmpty(strResult))
                {
                    ComFunc.ShowError("[接続テスト] 失敗しました。\r\n" +
                                              "ブログサイトから応答がありません。");
                        return;
                }
                XmlDocument doc = new XmlDocument();

                doc.LoadXml(strResult);

                string xpath = "/methodResponse/params";
                XmlNodeList paramsnodes = doc.SelectNodes(xpath);
                // The loop returns on the first params node, so reaching the line after it means
                // the reply had none.
                foreach (XmlNode node in paramsnodes)
                {
                    ComFunc.Log(node.InnerText);

                    ComFunc.ShowMsg("[接続テスト] 成功しました。");

                    return;
                }
                ComFunc.ShowError("[接続テスト] 失敗しました。失敗しました。\r\n登録内容をご確認ください\r\n");
            }
            catch (Exception ex)
            {
                ComFunc.ShowError("[接続テスト]失敗しました。：" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the blogs these credentials can post to. XML-RPC sites use blogger.getUsersBlogs
        /// and yield one Blog per struct in the reply; other sites read the public feed and yield
        /// at most one Blog. It returns null when the XML-RPC reply is empty, and an empty or
        /// partial list after any caught error, so callers must handle both null and empty.
        /// </summary>
        public List<Blog> getBloginfo(BTsite a_blogobj)
        {
            Blogs = new List<Blog>();
            string endpoint = a_blogobj.endpoint;
            string user = a_blogobj.user;
            string pass = a_blogobj.pass;
            if (a_blogobj.api_type == "1")
            {
                try
                {
                    string url = endpoint;
                    string strData = "";
                    ComFunc.Log("接続テスト開始：" + endpoint);
                    // Parameters are app key, user and password; there is no blog id, because the
                    // call lists every blog of the user.
                    strData =
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>" +
                    "<methodCall>" +
                    "<methodName>blogger.getUsersBlogs</methodName>" +
                    "<params>" +
                    "<param><value><string>test</string></value></param>" +
                    "<param><value><string>" + HttpUtility.HtmlEncode(user) + "</string></value></param>" +
                    "<param><value><string>" + HttpUtility.HtmlEncode(pass) + "</string></value></param>" +
                    "</params>" +
                    "</methodCall>";

                    ComFunc.Log(maskPass(strData, HttpUtility.HtmlEncode(pass)));

                    //送受信用バイト配列
                    byte[] byteRequestData = System.Text.Encoding.UTF8.GetBytes(strData);

                    //リクエストの準備
                    System.Net.HttpWebRequest webReq =
                        (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                    webReq.Method = "POST";
                    webReq.ContentType = "text/xml";
                    webReq.ContentLength = byteRequestData.Length;

                    //送信
                    System.IO.Stream reqStream = webReq.GetRequestStream();
                    reqStream.Write(byteRequestData, 0, byteRequestData.Length);
                    reqStream.Close();


                    System.Net.HttpWebResponse webRes = null;

                    Application.DoEvents();
                    webRes = (System.Net.HttpWebResponse)webReq.GetResponse();

                    System.IO.Stream resStream = webRes.GetResponseStream();
                    StreamReader sr = new StreamReader(resStream);
                    string strResult = sr.ReadToEnd();
                    sr.Close();
                    webRes.Close();
                    ComFunc.Log(strResult);  //HTML結果を表示
                    if (String.IsNullOrEmpty(strResult))
                    {
                        ComFunc.ShowError("[接続テスト] 失敗しました。\r\n" +
                                                  "ブログサイトから応答がありません。");
                        return null;
                    }
                    XmlDocument doc = new XmlDocument();

                    doc.LoadXml(strResult);

                    // Selects each struct inside the array of the response value. A fault reply
                    // matches nothing, which leaves the list empty with no error shown.
                    string xpath = "/methodResponse/params/param/value/array/data/value/struct";
                    XmlNodeList paramsnodes = doc.SelectNodes(xpath);
                    // Holds the most recent member name, and each value node is mapped by the name
                    // seen before it. nm isn't reset between members or structs, so a member with
                    // no name element would be stored under the previous member's field.
                    string nm = "";

                    foreach (XmlNode node in paramsnodes)
                    {
                        ComFunc.Log(node.InnerText);

                        Blog blog = new Blog();
                        foreach (XmlNode n in node)
                        {
                            foreach (XmlNode n2 in n)
                            {
                                if (n2.Name == "name")
                                {
                                    nm = n2.InnerText;
                                }
                                if (n2.Name == "value")
                                {
                                    // Only url, blogName and blogid are kept; other member names
                                    // reach default and are dropped.
                                    switch (nm)
                                    {
                                        case "url":
                                            blog.url = n2.InnerText;
                                            break;
                                        case "blogName":
                                            blog.blogName = n2.InnerText;
                                            break;
                                        case "blogid":
                                            blog.blogid = n2.InnerText;
                                            break;
                                        default: 
                                            break;
                                    }
                                }
                            }
                        }
                        Blogs.Add(blog);
                    }
                }
                catch (Exception ex)
                {
                    ComFunc.ShowError("[接続テスト]失敗しました。：" + ex.Message);
                    // Returns whatever was parsed before the error, possibly nothing.
                    return Blogs;
                }
                return Blogs;
            }
            else
            {
                BSsite BSs = new BSsite();
                BSs.getList();
                BSsite BS = BSs.get(a_blogobj.bsite_id);
                // The feed URL is built from the site table's template with the login in place of
                // <ID>. For example, user abc turns .../<ID>/rss20.xml into .../abc/rss20.xml.
                string url = BS.url_rss.Replace("<ID>", a_blogobj.user);
                try
                {
                    System.Console.WriteLine(url);
                    WebClient wc = new WebClient();
                    Stream st = wc.OpenRead(url);
                    StreamReader sr = new StreamReader(st);
                    string strResult = sr.ReadToEnd();
                    sr.Close();
                    wc.Dispose();
                    strResult = ComFunc.gsDelEnter(strResult);
                    Blog blog = new Blog();
                    // Feed layout differs per site, so the parser is chosen by site id. Only 50
                    // and 51 are handled; any other id shows an error and returns the empty list.
                    switch (a_blogobj.bsite_id)
                    {
                        case 50:
                            // The lazy match takes the first bare <title> in the document as the
                            // blog name. A title tag with attributes doesn't match, and the name
                            // then stays unset.
                            string MPATTERN = @"<title>(?<Title>.*?)</title>";
                            Regex r = new Regex(MPATTERN, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                            Match m = r.Match(strResult);
                            if (m.Success)
                            {
                                blog.blogName = m.Groups["Title"].Value;
                            }
                            // Matches the first link whose first attribute is rel="alternate",
                            // capturing its href up to the next double quote.
                            MPATTERN = @"<link rel=""alternate"".*?href=""(?<Url>.*?)"".*?";
                            r = new Regex(MPATTERN, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                            m = r.Match(strResult);
                            if (m.Success)
                            {
                               blog.url = m.Groups["Url"].Value;
                            }
                            // The blog id is the text between blog_id= and the closing quote of an
                            // href that points at the Atom endpoint. It stays unset if no such
                            // link exists.
                            MPATTERN = "href=\"http://cms.blog.livedoor.com/atom/blog_id=(?<Blogid>.*?)\"";
                            r = new Regex(MPATTERN, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                            m = r.Match(strResult);
                            if (m.Success)
                            {
                                blog.blogid = m.Groups["Blogid"].Value;
                            }
                            Blogs.Add(blog);
                            return Blogs;

                        case 51:
                            MPATTERN = @"<title>(?<Title>.*?)</title>";
                            r = new Regex(MPATTERN, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                            m = r.Match(strResult);
                            if (m.Success)
                            {
                                blog.blogName = m.Groups["Title"].Value;
                            }
                            // The first <link> element in the feed is taken as the blog address;
                            // this site gets no blogid.
                            MPATTERN = "<link>(?<Url>.*?)</link>";
                            r = new Regex(MPATTERN, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                            m = r.Match(strResult);
                            if (m.Success)
                            {
                                blog.url = m.Groups["Url"].Value;
                            }

                            Blogs.Add(blog);
                            return Blogs;

                        default:
                            ComFunc.ShowError("[接続テスト]失敗しました。");
                            return Blogs;
                    }
                }
                catch (Exception ex)
                {
                    ComFunc.ShowError("[接続テスト]失敗しました。：" + ex.Message);
                    return Blogs;
                }
            }
        }
        
        /// <summary>
        /// Publishes one post. For XML-RPC sites it returns the success text, a failure text with
        /// the reason, or an empty string when the reply had no params. Any other api_type runs
        /// execAtom and always returns an empty string, so the outcome of an Atom post appears only
        /// in the log.
        /// </summary>
        public string exec(BTsite a_blogobj)
        {
            string endpoint = a_blogobj.endpoint;
            string blog_id = a_blogobj.blog_id;
            string user = a_blogobj.user;
            string pass = a_blogobj.pass;
            if (a_blogobj.api_type == "1")
            {
                try
                {
                    string url = endpoint;
                    string strData = "";
                    // metaWeblog.newPost parameters are blog id, user, password, a struct with
                    // title and description, and the publish flag.
                    strData =
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>" +
                    "<methodCall><methodName>metaWeblog.newPost</methodName>" +
                    "<params>" +
                    "<param><value><string>" + HttpUtility.HtmlEncode(blog_id) + "</string></value></param>" +
                    "<param><value><string>" + HttpUtility.HtmlEncode(user) + "</string></value></param>" +
                    "<param><value><string>" + HttpUtility.HtmlEncode(pass) + "</string></value></param>" +
                    "<param><value><struct>" +
                    "<member><name>title</name><value><string>" + HttpUtility.HtmlEncode(update_blog_title) + "</string></value></member>" +
                    "<member><name>description</name><value><string>" + HttpUtility.HtmlEncode(update_blog_message) + "</string></value></member>" +
                    "</struct></value></param>" +
                    "<param><value><boolean>" + update_blog_publish + "</boolean></value></param>" +
                    "</params></methodCall>";

                    ComFunc.Log("ブログ投稿開始：" + endpoint);
                    ComFunc.Log(maskPass(strData, HttpUtility.HtmlEncode(pass)));
                    //送受信用バイト配列
                    byte[] byteRequestData = System.Text.Encoding.UTF8.GetBytes(strData);

                    //リクエストの準備
                    System.Net.HttpWebRequest webReq =
                        (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                    webReq.Method = "POST";
                    webReq.ContentType = "text/xml";
                    webReq.ContentLength = byteRequestData.Length;

                    //送信
                    System.IO.Stream reqStream = webReq.GetRequestStream();
                    reqStream.Write(byteRequestData, 0, byteRequestData.Length);
                    reqStream.Close();


                    System.Net.HttpWebResponse webRes = null;

                    Application.DoEvents();
                    // HTTP error statuses throw WebException here and come back from the catch as
                    // a failure message.
                    webRes = (System.Net.HttpWebResponse)webReq.GetResponse();

                    System.IO.Stream resStream = webRes.GetResponseStream();
                    StreamReader sr = new StreamReader(resStream);
                    string strResult = sr.ReadToEnd();
                    sr.Close();
                    webRes.Close();
                    ComFunc.Log(strResult);  //HTML結果を表示
                    if (String.IsNullOrEmpty(strResult))
                    {
                        ComFunc.Log("[ブログ投稿] 失敗しました。\r\n" +
                                    "ブログサイトから応答がありません。");
                        return "[ブログ投稿] 失敗しました。\r\n" +
                               "ブログサイトから応答がありません。";
                    }
                    XmlDocument doc = new XmlDocument();

                    doc.LoadXml(strResult);

                    string xpath = "/methodResponse/params";
                    XmlNodeList paramsnodes = doc.SelectNodes(xpath);
                    // The first params node counts as success: it records the send date and
                    // returns.
                    foreach (XmlNode node in paramsnodes)
                    {
                        ComFunc.Log(node.InnerText);
                        ComFunc.Log("[ブログ投稿] 成功しました。");

                        // A fresh BTsiteList is read before UpdateSenddate is called, and the
                        // update is keyed by a_blogobj.id.
                        BTsiteList BTss = new BTsiteList();
                        BTss.Read();
                        BTss.UpdateSenddate(a_blogobj.id);
                        return "[ブログ投稿] 成功しました。";
                    }
                    // Reached when the reply has no params, for example an XML-RPC fault. This
                    // only logs, and the method then returns an empty string.
                    ComFunc.Log("[ブログ投稿] 失敗しました。\r\n" +
                                "サイト側がメンテナンスで利用停止か、\r\n" +
                                "あるいは登録情報に誤りや変更がないか\r\n" +
                                "ご確認ください");
                }
                catch (Exception ex)
                {
                    ComFunc.Log("[ブログ投稿]　失敗しました。：" + ex.Message);
                    return "[ブログ投稿]　失敗しました。：" + ex.Message;
                }
                return "";
            }
            else
            {
                execAtom(a_blogobj);
                return "";
            }
        }

        /// <summary>
        /// Publishes one post to an Atom endpoint that authenticates through an X-WSSE header
        /// instead of credentials in the body. Results are only logged and nothing is returned.
        /// createWSSE runs before the try, so an exception from it reaches the caller.
        /// </summary>
        public void execAtom(BTsite a_blogobj)
        {
            string endpoint = a_blogobj.endpoint;
            string blog_id = a_blogobj.blog_id;
            string user = a_blogobj.user;
            string pass = a_blogobj.pass;
            string WSSE = createWSSE(user, pass);
            try
            {
                string url = endpoint;
                string strData = "";
                // Builds an entry in the Atom 0.3 namespace. The content is base64 of the
                // message's UTF-8 bytes, declared with mode="base64", so markup in the message
                // needs no escaping. The title is HTML-encoded instead.
                strData =
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>" +
 "<entry xmlns=\"http://purl.org/atom/ns#\"" +
 "  xmlns:dc=\"http://purl.org/dc/elements/1.1/\">" +
 "<title type=\"text/html\" mode=\"escaped\">" + HttpUtility.HtmlEncode(update_blog_title) + "</title>" +
 "<content type=\"application/xhtml+xml\" mode=\"base64\">" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(update_blog_message)) + "</content>" +
 "</entry>";
                 ComFunc.Log("ブログ投稿開始：" + endpoint);
                // The body holds no password, so it is logged unmasked; the X-WSSE header isn't
                // logged.
                ComFunc.Log(strData);
                //送受信用バイト配列
                byte[] byteRequestData = System.Text.Encoding.UTF8.GetBytes(strData);

                //リクエストの準備
                System.Net.HttpWebRequest webReq =
                    (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                // The header must be added before GetRequestStream is called; HttpWebRequest
                // rejects header changes once the body has started.
                webReq.Headers.Add("X-WSSE", WSSE);
                webReq.Method = "POST";
                webReq.ContentType = "application/atom+xml";
                webReq.ContentLength = byteRequestData.Length;

                //送信
                System.IO.Stream reqStream = webReq.GetRequestStream();
                reqStream.Write(byteRequestData, 0, byteRequestData.Length);
                reqStream.Close();


                System.Net.HttpWebResponse webRes = null;

                Application.DoEvents();
                webRes = (System.Net.HttpWebResponse)webReq.GetResponse();

                System.IO.Stream resStream = webRes.GetResponseStream();
                StreamReader sr = new StreamReader(resStream);
                string strResult = sr.ReadToEnd();
                sr.Close();
                webRes.Close();
                ComFunc.Log(strResult);  //HTML結果を表示
                if (String.IsNullOrEmpty(strResult))
                {
                    ComFunc.Log("[ブログ投稿] 失敗しました。\r\n" +
                                "ブログサイトから応答がありません。");
                    return;
                }
                // Success is judged by the presence of any <title> element in the reply. Its text
                // is logged as the result.
                string MPATTERN = @"<title>(?<title>.*?)</title>";
                Regex r = new Regex(MPATTERN, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Match m = r.Match(strResult);
                if (m.Success)
                {
                    ComFunc.Log(m.Groups["title"].Value);
                    ComFunc.Log("[ブログ投稿] 成功しました。");

                    BTsiteList BTss = new BTsiteList();
                    BTss.Read();
                    BTss.UpdateSenddate(a_blogobj.id);
                }
                else
                {
                    ComFunc.Log("[ブログ投稿]　失敗しました。\r\n" +
                                "サイト側がメンテナンスで利用停止か、\r\n" +
                                "あるいは登録情報に誤りや変更がないか\r\n" +
                                "ご確認ください");
                }              
            }
            catch (Exception ex)
            {
                ComFunc.Log("[ブログ投稿]　失敗しました。：" + ex.Message);
            }
        }
        /// <summary>
        /// Builds a WSSE UsernameToken whose PasswordDigest is Base64(SHA1(nonce + created +
        /// password)), each part taken as UTF-8 text. The nonce is 16 random bytes turned into a
        /// 24-character base64 string. That string, not the raw bytes, goes into the digest, and
        /// the header sends it base64-encoded again (24 ASCII bytes become 32 characters). A server
        /// that decodes Nonce therefore gets back exactly the text that was hashed. Created comes
        /// from UtcNow, matching the literal Z in the format.
        /// </summary>
        private string createWSSE(string strID, string strPw)
        {
            // SHA1アルゴリズムのインスタンスを生成する
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();

            // UTC 現在日時を所得する
            DateTime curDateTime = DateTime.UtcNow;

            // W3C DTFでフォーマットした現在時刻を生成する
            string strNow = curDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ");

            // 毎回違う値を持つ準乱数的文字列を用意する。
            byte[] nonceBytes = new byte[16];
            new RNGCryptoServiceProvider().GetBytes(nonceBytes);
            // 16 bytes encode to 24 base64 characters, the last two being = padding.
            string strNonce = Convert.ToBase64String(nonceBytes);

            // 準乱数的文字列と日時と平文のパスワードを結合してSHA1によるハッシュ値を所得する
            string strSHA1 = Convert.ToBase64String(sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strNonce + strNow + strPw)));

            // WSSE認証トークンを生成する
            // strNonceのバイト配列にUTF-8を使用してはいけない。
            string strWSSEToken = "UsernameToken Username=\"" + strID + "\", " +
                                  "PasswordDigest=\"" + strSHA1 + "\", " +
                                  "Nonce=\"" + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(strNonce)) + "\", " +
                                  "Created=\"" + strNow + "\"";

            //戻り値を返す
            return strWSSEToken;
        }
        /// <summary>
        /// Uses the same digest formula as createWSSE, but the nonce is the constant below and
        /// Created is taken from DateTime.Now. Successive tokens therefore differ only by their
        /// Created value.
        /// </summary>
        private string createWSSE2(string strID, string strPw)
        {
            //WSSE形式のトークンを作成(Atom)
            //生成•作成日時を取得
            RandomStringClass rnd = new RandomStringClass();
            string strNonce = "a7klAgyiuib56hidsrfb";
            string createdTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ssZ");

            //SHA1カプセル化クラス
            SHA1Managed sha1 = new SHA1Managed();
            //バイト配列 ダイジェストの生成
            byte[] bDigest = sha1.ComputeHash(Encoding.UTF8.GetBytes(strNonce + createdTime + strPw));

            // Placeholders are 0 user, 1 digest, 2 nonce as base64 of its UTF-8 bytes, and 3
            // creation time.
            string wsse = "UsernameToken Username=\"{0}\", PasswordDigest=\"{1}\", Nonce=\"{2}\", Created=\"{3}\"";

            //戻り値=WSSE形式のトークン
            return string.Format(wsse,
                strID,　//Username
                Convert.ToBase64String(bDigest),　//PasswordDigest
                Convert.ToBase64String(Encoding.UTF8.GetBytes(strNonce)),　//Nonce
                createdTime);　//Created
        }

    }
}

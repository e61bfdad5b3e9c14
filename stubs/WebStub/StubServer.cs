// Stand-in web services (see Program.cs): the HTTP proxy front and the answers of each service.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml;
using System.Xml.Linq;

namespace WebStub
{
    /// <summary>A post a blog received.</summary>
    public class Post
    {
        public string BlogUrl, Title, Description, PostId;
    }

    /// <summary>A ping a ping server received.</summary>
    public class Ping
    {
        public string Server, Name;
    }

    public class StubServer
    {
        public readonly List<Post> Posts = new List<Post>();
        public readonly List<Ping> Pings = new List<Ping>();
        public int Port;

        private readonly XElement users, videos, items, keys;
        private TcpListener listener;
        private static readonly byte[] Gif = Convert.FromBase64String("R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==");

        public StubServer(string dataDir)
        {
            users = XElement.Load(Path.Combine(dataDir, "users.xml"));
            videos = XElement.Load(Path.Combine(dataDir, "videos.xml"));
            items = XElement.Load(Path.Combine(dataDir, "items.xml"));
            keys = XElement.Load(Path.Combine(dataDir, "keys.xml"));
        }

        /// <summary>Listens on 127.0.0.1 (port 0: any free port, then Port tells which).</summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() => { while (true) { TcpClient c = listener.AcceptTcpClient(); new Thread(() => Handle(c)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
        }

        private class Reply
        {
            public int Status = 200;
            public string Type = "text/xml; charset=utf-8";
            public byte[] Body;
            public Reply(string text) { Body = Encoding.UTF8.GetBytes(text); }
            public Reply(int status, string text) : this(text) { Status = status; }
        }

        private void Handle(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                string head = ReadHead(stream);
                if (head == null) return;
                string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                string[] request = lines[0].Split(' ');
                Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (string line in lines.Skip(1))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
                string value;
                if (headers.TryGetValue("Expect", out value) && value.ToLower() == "100-continue")
                {
                    byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                    stream.Write(cont, 0, cont.Length);
                }
                byte[] body = new byte[headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0];
                for (int read = 0; read < body.Length;) read += stream.Read(body, read, body.Length - read);

                string target = request[1];
                if (!target.StartsWith("http")) target = "http://" + headers["Host"] + target;
                Reply reply;
                try
                {
                    reply = Route(request[0], new Uri(target), target, headers, Encoding.UTF8.GetString(body));
                }
                catch (Exception ex)
                {
                    reply = new Reply(500, ex.Message);
                }
                Console.WriteLine(request[0] + " " + target + " -> " + reply.Status);
                byte[] headBytes = Encoding.ASCII.GetBytes("HTTP/1.1 " + reply.Status + " " + (reply.Status < 400 ? "OK" : "Error") + "\r\n" +
                    "Content-Type: " + reply.Type + "\r\nContent-Length: " + reply.Body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(headBytes, 0, headBytes.Length);
                stream.Write(reply.Body, 0, reply.Body.Length);
            }
        }

        private static string ReadHead(NetworkStream stream)
        {
            List<byte> bytes = new List<byte>();
            while (bytes.Count < 4 || !(bytes[bytes.Count - 4] == '\r' && bytes[bytes.Count - 3] == '\n' && bytes[bytes.Count - 2] == '\r' && bytes[bytes.Count - 1] == '\n'))
            {
                int b = stream.ReadByte();
                if (b < 0) return null;
                bytes.Add((byte)b);
            }
            return Encoding.UTF8.GetString(bytes.ToArray(), 0, bytes.Count - 4);
        }

        private Reply Route(string method, Uri uri, string target, Dictionary<string, string> headers, string body)
        {
            string host = uri.Host.ToLower();
            string path = uri.AbsolutePath;
            string rawQuery = target.Contains("?") ? target.Substring(target.IndexOf('?') + 1) : "";
            NameValueCollection query = HttpUtility.ParseQueryString(rawQuery);
            if (method == "POST" && body.Contains("<methodCall>")) return XmlRpc(uri, body);
            if (method == "POST" && (host == "cms.blog.livedoor.com" || host == "ameblo.jp")) return Atom(host, headers, body);
            if (method != "GET") return new Reply(404, "Not Found");
            // Any .gif, .jpg, .jpeg or .png path on any host gets the same fixed GIF with type
            // image/gif, whatever image the real server would send.
            if (Regex.IsMatch(path, @"\.(gif|jpe?g|png)$", RegexOptions.IgnoreCase)) return new Reply("") { Type = "image/gif", Body = Gif };
            if (host == "blog.livedoor.jp" && path.EndsWith("/atom.xml")) return LivedoorFeed(path.Split('/')[1]);
            if (host == "rssblog.ameba.jp" && path.EndsWith("/rss20.xml")) return AmebaFeed(path.Split('/')[1]);
            if (host == "gdata.youtube.com" && path == "/feeds/api/videos") return YouTube(query["vq"] ?? "");
            if (host == "shopping.yahooapis.jp" && path == "/ShoppingWebService/V1/normProductSearch") return Yahoo(query);
            if (host == "ecs.amazonaws.jp" && path == "/onca/xml") return Amazon(host, query);
            if (host == "api.rakuten.co.jp" && path == "/rws/1.12/rest") return Rakuten(query);
            if (host == "webservice.d-064.com" && path == "/get_tag.php") return Dennou(query);
            if (host == "www.infotop.jp" && path == "/item.php") return Infotop(HttpUtility.ParseQueryString(rawQuery, Encoding.GetEncoding("euc-jp")));
            XElement blog = users.Descendants("blog").FirstOrDefault(b => uri.AbsoluteUri.StartsWith((string)b.Attribute("url")));
            if (blog != null) return BlogPage(blog);
            return new Reply(404, "Not Found");
        }

        // ---- blogs and ping servers ----------------------------------------------------------

        private XElement User(string service, string name)
        {
            return users.Elements("user").FirstOrDefault(u => (string)u.Attribute("service") == service && (string)u.Attribute("name") == name);
        }

        private XElement SignIn(string service, object name, object pass)
        {
            XElement user = User(service, name as string);
            return user != null && (string)user.Attribute("password") == pass as string ? user : null;
        }

        private Reply XmlRpc(Uri uri, string body)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(body);
            string methodName = doc.SelectSingleNode("/methodCall/methodName").InnerText;
            List<object> p = doc.SelectNodes("/methodCall/params/param/value").Cast<XmlNode>().Select(ParseValue).ToList();
            string service = uri.Host.ToLower();
            XElement user;
            switch (methodName)
            {
                case "blogger.getUsersBlogs":
                    if ((user = SignIn(service, p[1], p[2])) == null) return Fault(801, "ユーザー名またはパスワードが違います");
                    return Result(user.Elements("blog").Select(b => (object)new Dictionary<string, object> {
                        { "url", (string)b.Attribute("url") }, { "blogid", (string)b.Attribute("id") }, { "blogName", (string)b.Attribute("name") } }).ToList());
                case "blogger.getRecentPosts":
                    if ((user = SignIn(service, p[2], p[3])) == null) return Fault(801, "ユーザー名またはパスワードが違います");
                    string url = user.Elements("blog").Where(b => (string)b.Attribute("id") == p[1] as string).Select(b => (string)b.Attribute("url")).FirstOrDefault();
                    lock (Posts)
                        return Result(Posts.Where(x => x.BlogUrl == url).Reverse().Take(Convert.ToInt32(p[4])).Select(x => (object)new Dictionary<string, object> {
                            { "postid", x.PostId }, { "title", x.Title }, { "content", x.Description } }).ToList());
                case "metaWeblog.newPost":
                    if ((user = SignIn(service, p[1], p[2])) == null) return Fault(801, "ユーザー名またはパスワードが違います");
                    XElement blog = user.Elements("blog").FirstOrDefault(b => (string)b.Attribute("id") == p[0] as string);
                    if (blog == null) return Fault(802, "ブログがありません");
                    Dictionary<string, object> content = (Dictionary<string, object>)p[3];
                    // The fifth parameter of metaWeblog.newPost, the publish flag, is ignored, so
                    // every post is stored and shown on the blog page at once.
                    return Result(AddPost((string)blog.Attribute("url"), content["title"] as string, content["description"] as string));
                case "weblogUpdates.ping":
                case "weblogUpdates.extendedPing":
                    string blogUrl = p.Count > 1 ? p[1] as string : "";
                    lock (Pings) Pings.Add(new Ping { Server = uri.AbsoluteUri, Name = p.Count > 0 ? p[0] as string : "" });
                    bool error = string.IsNullOrEmpty(blogUrl);
                    return Result(new Dictionary<string, object> { { "flerror", error }, { "message", error ? "ブログのURLがありません" : "Thanks for the ping." } });
            }
            return Fault(-32601, "unknown method " + methodName);
        }

        private string AddPost(string blogUrl, string title, string description)
        {
            lock (Posts)
            {
                Post post = new Post { BlogUrl = blogUrl, Title = title, Description = description, PostId = (Posts.Count + 1).ToString() };
                Posts.Add(post);
                return post.PostId;
            }
        }

        private static object ParseValue(XmlNode value)
        {
            XmlElement typed = value.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (typed == null) return value.InnerText;
            switch (typed.Name)
            {
                case "int":
                case "i4": return int.Parse(typed.InnerText);
                case "boolean": return typed.InnerText.Trim() == "1";
                case "struct":
                    return typed.SelectNodes("member").Cast<XmlNode>().ToDictionary(m => m["name"].InnerText, m => ParseValue(m["value"]));
                case "array": return typed.SelectNodes("data/value").Cast<XmlNode>().Select(ParseValue).ToList();
                default: return typed.InnerText;
            }
        }

        private static string Value(object v)
        {
            if (v is bool) return "<value><boolean>" + ((bool)v ? 1 : 0) + "</boolean></value>";
            if (v is int) return "<value><int>" + v + "</int></value>";
            Dictionary<string, object> s = v as Dictionary<string, object>;
            if (s != null) return "<value><struct>" + string.Concat(s.Select(m => "<member><name>" + m.Key + "</name>" + Value(m.Value) + "</member>")) + "</struct></value>";
            List<object> a = v as List<object>;
            if (a != null) return "<value><array><data>" + string.Concat(a.Select(Value)) + "</data></array></value>";
            return "<value><string>" + SecurityElementEscape((string)v) + "</string></value>";
        }

        private static string SecurityElementEscape(string s)
        {
            return System.Security.SecurityElement.Escape(s ?? "");
        }

        private static Reply Result(object v)
        {
            return new Reply("<?xml version=\"1.0\" encoding=\"UTF-8\"?><methodResponse><params><param>" + Value(v) + "</param></params></methodResponse>");
        }

        private static Reply Fault(int code, string message)
        {
            return new Reply("<?xml version=\"1.0\" encoding=\"UTF-8\"?><methodResponse><fault>" +
                Value(new Dictionary<string, object> { { "faultCode", code }, { "faultString", message } }) + "</fault></methodResponse>");
        }

        /// <summary>Atom posting with X-WSSE: PasswordDigest = Base64(SHA1(nonce text + Created + password)).</summary>
        private Reply Atom(string service, Dictionary<string, string> headers, string body)
        {
            string wsse;
            headers.TryGetValue("X-WSSE", out wsse);
            Func<string, string> field = name => Regex.Match(wsse ?? "", name + "=\"(?<v>.*?)\"").Groups["v"].Value;
            XElement user = User(service, field("Username"));
            if (user != null)
            {
                string nonce = Encoding.ASCII.GetString(Convert.FromBase64String(field("Nonce")));
                string digest = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(nonce + field("Created") + (string)user.Attribute("password"))));
                if (digest != field("PasswordDigest")) user = null;
            }
            if (user == null) return new Reply(401, "WSSE authentication failed") { Type = "text/plain; charset=utf-8" };
            string title = HttpUtility.HtmlDecode(Regex.Match(body, "<title[^>]*>(?<t>.*?)</title>", RegexOptions.Singleline).Groups["t"].Value);
            string content = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Match(body, "<content[^>]*>(?<c>.*?)</content>", RegexOptions.Singleline).Groups["c"].Value));
            // The post always goes to the user's first blog, because Atom receives no request
            // path; the blog_id in the posting URL that LivedoorFeed hands out plays no part here.
            string blogUrl = (string)user.Element("blog").Attribute("url");
            string id = AddPost(blogUrl, title, content);
            return new Reply(201, "<?xml version=\"1.0\" encoding=\"utf-8\"?><entry xmlns=\"http://purl.org/atom/ns#\"><title>" + SecurityElementEscape(title) +
                "</title><id>" + blogUrl + id + "</id><link rel=\"alternate\" type=\"text/html\" href=\"" + blogUrl + id + "\"/></entry>") { Type = "application/atom+xml; charset=utf-8" };
        }

        private Reply LivedoorFeed(string name)
        {
            XElement user = User("cms.blog.livedoor.com", name);
            if (user == null) return new Reply(404, "Not Found");
            XElement blog = user.Element("blog");
            return new Reply("<?xml version=\"1.0\" encoding=\"utf-8\"?><feed xmlns=\"http://purl.org/atom/ns#\" version=\"0.3\"><title>" + SecurityElementEscape((string)blog.Attribute("name")) + "</title>" +
                "<link rel=\"alternate\" type=\"text/html\" href=\"" + (string)blog.Attribute("url") + "\"/>" +
                "<link rel=\"service.post\" type=\"application/x.atom+xml\" href=\"http://cms.blog.livedoor.com/atom/blog_id=" + (string)blog.Attribute("id") + "\"/></feed>");
        }

        private Reply AmebaFeed(string name)
        {
            XElement user = User("ameblo.jp", name);
            if (user == null) return new Reply(404, "Not Found");
            XElement blog = user.Element("blog");
            return new Reply("<?xml version=\"1.0\" encoding=\"utf-8\"?><rss version=\"2.0\"><channel><title>" + SecurityElementEscape((string)blog.Attribute("name")) +
                "</title><link>" + (string)blog.Attribute("url") + "</link><description></description></channel></rss>");
        }

        /// <summary>GET on a blog's address: its posts, newest last.</summary>
        private Reply BlogPage(XElement blog)
        {
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode((string)blog.Attribute("name")) + "</title></head><body><h1>" + HttpUtility.HtmlEncode((string)blog.Attribute("name")) + "</h1>");
            lock (Posts)
                foreach (Post post in Posts.Where(x => x.BlogUrl == (string)blog.Attribute("url")))
                    html.Append("<div class=\"post\"><h2>" + HttpUtility.HtmlEncode(post.Title) + "</h2>" + post.Description + "</div>");
            return new Reply(html.Append("</body></html>").ToString()) { Type = "text/html; charset=utf-8" };
        }

        // ---- YouTube and shops ---------------------------------------------------------------

        private static bool Holds(XElement e, string keyword, params string[] attributes)
        {
            return attributes.Any(a => ((string)e.Attribute(a) ?? "").IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private IEnumerable<XElement> Items(string shop, string keyword)
        {
            return items.Elements("item").Where(i => (string)i.Attribute("shop") == shop && keyword != "" && Holds(i, keyword, "name", "caption"));
        }

        private static string A(XElement e, string name)
        {
            return SecurityElementEscape((string)e.Attribute(name));
        }

        private Reply YouTube(string keyword)
        {
            StringBuilder feed = new StringBuilder("<?xml version='1.0' encoding='UTF-8'?><feed xmlns='http://www.w3.org/2005/Atom' xmlns:media='http://search.yahoo.com/mrss/' xmlns:yt='http://gdata.youtube.com/schemas/2007'>" +
                "<id>http://gdata.youtube.com/feeds/api/videos</id><updated>" + DateTime.UtcNow.ToString("s") + "Z</updated><title type='text'>YouTube Videos matching query: " + SecurityElementEscape(keyword) + "</title>\n");
            // Every match is returned in one feed, and query parameters other than vq, such as
            // max-results and start-index, are ignored.
            foreach (XElement v in videos.Elements("video").Where(v => keyword != "" && Holds(v, keyword, "title", "description")))
            {
                string id = (string)v.Attribute("id");
                feed.Append("<entry>\n<id>http://gdata.youtube.com/feeds/api/videos/" + id + "</id><updated>" + DateTime.UtcNow.ToString("s") + "Z</updated>\n" +
                    "<title type='text'>" + A(v, "title") + "</title>\n<link rel='alternate' type='text/html' href='http://www.youtube.com/watch?v=" + id + "'/>\n" +
                    "<media:group>\n<media:content url='http://www.youtube.com/v/" + id + "?f=videos' type='application/x-shockwave-flash' medium='video' isDefault='true' expression='full' duration='60' yt:format='5'/>\n" +
                    "<media:description type='plain'>" + A(v, "description") + "</media:description>\n</media:group>\n</entry>\n");
            }
            return new Reply(feed.Append("</feed>").ToString()) { Type = "application/atom+xml; charset=UTF-8" };
        }

        private Reply Yahoo(NameValueCollection q)
        {
            if (q["appid"] != (string)keys.Element("yahoo").Attribute("appid"))
                return new Reply(400, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Error><Message>Bad Request: invalid appid</Message></Error>");
            List<XElement> hits = Items("yahoo", q["query"] ?? "").Take(q["results"] == null ? 10 : int.Parse(q["results"])).ToList();
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Response><ResultSet totalResultsReturned=\"" + hits.Count + "\"><Result>");
            foreach (XElement i in hits)
            {
                string id = (string)i.Attribute("id");
                xml.Append("<Hit><Name>" + A(i, "name") + "</Name><Description>" + A(i, "caption") + "</Description><Url>http://store.shopping.yahoo.co.jp/shop/" + id + ".html</Url>" +
                    "<Image><Small>http://item.shopping.c.yimg.jp/i/c/" + id + ".jpg</Small><Medium>http://item.shopping.c.yimg.jp/i/g/" + id + ".jpg</Medium></Image>" +
                    "<Pr><Price>" + A(i, "price") + "</Price></Pr><ShopUrl>http://store.shopping.yahoo.co.jp/shop/</ShopUrl></Hit>");
            }
            return new Reply(xml.Append("</Result></ResultSet></Response>").ToString());
        }

        /// <summary>Signature version 2: HMAC-SHA256 of "GET\nhost\n/onca/xml\nsorted RFC 3986 query" with the key's secret.</summary>
        private Reply Amazon(string host, NameValueCollection q)
        {
            XElement key = keys.Element("amazon");
            string canonical = string.Join("&", q.AllKeys.Where(k => k != "Signature").OrderBy(k => k, StringComparer.Ordinal).Select(k => Rfc3986(k) + "=" + Rfc3986(q[k])));
            string signature = Convert.ToBase64String(new HMACSHA256(Encoding.UTF8.GetBytes((string)key.Attribute("secret")))
                .ComputeHash(Encoding.UTF8.GetBytes("GET\n" + host + "\n/onca/xml\n" + canonical)));
            if (q["AWSAccessKeyId"] != (string)key.Attribute("key") || q["Signature"] != signature)
                return new Reply("<?xml version=\"1.0\"?><ItemSearchErrorResponse><Error><Code>SignatureDoesNotMatch</Code><Message>The request signature we calculated does not match the signature you provided.</Message></Error></ItemSearchErrorResponse>");
            // TotalResults is fixed at 1 whatever the number of Item elements that follow, whereas
            // the Product Advertising API reports the actual number of matches.
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ItemSearchResponse xmlns=\"http://webservices.amazon.com/AWSECommerceService/2009-03-31\"><Items><TotalResults>1</TotalResults>");
            // ItemPage and SearchIndex are ignored and all matches come back in one response,
            // unlike ItemSearch, which returns at most ten items per page.
            foreach (XElement i in Items("amazon", q["Keywords"] ?? ""))
            {
                string id = (string)i.Attribute("id");
                xml.Append("<Item><ASIN>" + id + "</ASIN><DetailPageURL>http://www.amazon.co.jp/dp/" + id + "?tag=" + SecurityElementEscape(q["AssociateTag"]) + "</DetailPageURL>" +
                    "<SmallImage><URL>http://ecx.images-amazon.com/images/I/" + id + "._SL75_.jpg</URL></SmallImage><MediumImage><URL>http://ecx.images-amazon.com/images/I/" + id + "._SL160_.jpg</URL></MediumImage>" +
                    "<ItemAttributes><Title>" + A(i, "name") + "</Title><Feature>" + A(i, "caption") + "</Feature></ItemAttributes>" +
                    "<OfferSummary><LowestNewPrice><FormattedPrice>￥ " + int.Parse((string)i.Attribute("price")).ToString("N0") + "</FormattedPrice></LowestNewPrice></OfferSummary></Item>");
            }
            return new Reply(xml.Append("</Items></ItemSearchResponse>").ToString());
        }

        private static string Rfc3986(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(s ?? ""))
                sb.Append((b >= 'A' && b <= 'Z') || (b >= 'a' && b <= 'z') || (b >= '0' && b <= '9') || b == '-' || b == '_' || b == '.' || b == '~' ? ((char)b).ToString() : "%" + b.ToString("X2"));
            return sb.ToString();
        }

        private Reply Rakuten(NameValueCollection q)
        {
            if (q["developerId"] != (string)keys.Element("rakuten").Attribute("developerId"))
                return new Reply("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Response><Header><Status>AccessForbidden</Status><StatusMsg>developerId is not valid</StatusMsg></Header></Response>");
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Response><Header><Status>Success</Status></Header><Body><ItemSearch><Items>");
            foreach (XElement i in Items("rakuten", q["keyword"] ?? ""))
            {
                string id = (string)i.Attribute("id");
                xml.Append("<Item><itemName>" + A(i, "name") + "</itemName><itemPrice>" + A(i, "price") + "</itemPrice><itemCaption>" + A(i, "caption") + "</itemCaption>" +
                    "<itemUrl>http://item.rakuten.co.jp/shop/" + id + "/</itemUrl><affiliateUrl>http://hb.afl.rakuten.co.jp/hgc/" + SecurityElementEscape(q["affiliateId"]) + "/?pc=http%3a%2f%2fitem.rakuten.co.jp%2fshop%2f" + id + "%2f</affiliateUrl>" +
                    "<smallImageUrl>http://thumbnail.image.rakuten.co.jp/shop/" + id + "_64.jpg</smallImageUrl><mediumImageUrl>http://thumbnail.image.rakuten.co.jp/shop/" + id + "_128.jpg</mediumImageUrl></Item>");
            }
            return new Reply(xml.Append("</Items></ItemSearch></Body></Response>").ToString());
        }

        private Reply Dennou(NameValueCollection q)
        {
            XElement key = keys.Element("dennou");
            if (q["hid"] != (string)key.Attribute("hid") || q["email"] != (string)key.Attribute("email"))
                return new Reply("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ProductInfo><Error>hid or email is not valid</Error></ProductInfo>");
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ProductInfo>");
            foreach (XElement i in Items("dennou", q["sword"] ?? ""))
            {
                string id = (string)i.Attribute("id");
                xml.Append("<Details><ItemID>" + id + "</ItemID><ProductName>" + A(i, "name") + "</ProductName>" +
                    "<ImageUrlSmall>http://image.d-064.com/products/images/samnail/" + id + "/s.jpg</ImageUrlSmall><ImageUrlMedium>http://image.d-064.com/products/images/samnail/" + id + "/m.jpg</ImageUrlMedium>" +
                    "<ItemDetail>" + A(i, "caption") + "</ItemDetail><Price>" + A(i, "price") + "</Price></Details>");
            }
            return new Reply(xml.Append("</ProductInfo>").ToString());
        }

        /// <summary>Infotop's search page, in EUC-JP.</summary>
        private Reply Infotop(NameValueCollection q)
        {
            StringBuilder html = new StringBuilder("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=EUC-JP\"><title>検索結果</title></head><body>\n");
            foreach (XElement i in Items("infotop", q["NAME_TXT"] ?? ""))
            {
                string id = (string)i.Attribute("id");
                html.Append("<div class=\"newitem_item_box\"><div class=\"newitem_item\"><a href=\"http://www.infotop.jp/item_" + id + ".html\"><img src=\"img/hp_" + id + ".gif\" alt=\"\"></a></div>" +
                    "<div class=\"newitem_detail\"><div class=\"newitem_txt\"><a href=\"http://www.infotop.jp/item_" + id + ".html\">" + HttpUtility.HtmlEncode((string)i.Attribute("name")) + "</a></div>" +
                    "<div class=\"newitem_catch\">" + HttpUtility.HtmlEncode((string)i.Attribute("caption")) + "</div>" +
                    "<div class=\"newitem_info\"><span class=\"price\">" + (string)i.Attribute("price") + "円</span></div></div></div>\n");
            }
            return new Reply("") { Type = "text/html; charset=EUC-JP", Body = Encoding.GetEncoding("euc-jp").GetBytes(html.Append("</body></html>").ToString()) };
        }
    }
}

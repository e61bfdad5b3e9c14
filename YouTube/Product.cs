/*
 * Searches several shopping and affiliate sources by keyword and turns each hit into a Product
 * holding a name, image URLs, price, description, sales page and a ready-made HTML link tag for a
 * blog post. A Product instance is both one result and the collector of results. A search method
 * builds its request URL into base_url, downloads the reply with WebClient, parses it as XML or
 * with regular expressions, and appends new Product objects to the instance's Products list, which
 * getList returns. No shown method clears that list, so calling several searches on one instance
 * gathers all their results. getListDennouHtml and getListAmazon report failures to the user; the
 * other searches that make requests catch the exception and add nothing.
 */
namespace YouTubeブログ投稿
{
    using System.Net;
    using System.Text.RegularExpressions;
    using System.IO;
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Text;
    using System.Xml;
    using System.Collections.Generic;
    using System.Web;
    

    /// <summary>
    /// One product's display fields sit behind the public properties. The Products list matters
    /// only on the instance that runs searches, because each item added to it is a fresh Product
    /// whose own list stays empty.
    /// </summary>
    class Product
    {
        /// <summary>
        /// Holds the source name in Japanese, set as a fixed string by each search method.
        /// </summary>
        private string _Asp;
        /// <summary>
        /// Holds the product name after ComFunc.gsHtmlPutbackSpecchar. It is HTML-encoded again
        /// only when placed into Tag.
        /// </summary>
        private string _Pnm;
        private string _Img;
        /// <summary>
        /// Holds the small image URL. getListAmazon and getListDennouHtml also copy it into Img, so
        /// the two can be equal.
        /// </summary>
        private string _ImgS;
        /// <summary>
        /// Holds the price as display text, with the yen suffix or in the form the source sends it.
        /// A null value means no price was found, and getListDennou, getListDennou_nise and
        /// getListAmazon drop such items.
        /// </summary>
        private string _Price;
        private string _SalsePage;
        private string _Review;
        private string _Comment;
        /// <summary>
        /// Holds the finished HTML snippet for the post. While getListAmazon and getListRakuten
        /// parse a reply it briefly holds the raw item URL, which is then wrapped in markup.
        /// </summary>
        private string _Tag;
        /// <summary>
        /// Holds the bare link URL without markup, for callers that need only the target of Tag.
        /// </summary>
        private string _TagLink;

        /// <summary>
        /// Each search sets this to false first. getListAmazon and getListRakuten set it to true
        /// only after their whole reply has been parsed without an exception.
        /// </summary>
        private bool _available;
        /// <summary>
        /// Results accumulate here in the order they are parsed. getList exposes this same list
        /// object.
        /// </summary>
        private List<Product> Products;
        
        /// <summary>
        /// Holds the URL of the most recent request. Every search and getDennoPrice overwrite it,
        /// and getListDennouHtml includes it in its error message.
        /// </summary>
        private string base_url;

        // --------------------
        // 公開プロパティの定義
        // --------------------
        public string Asp
        {
            get { return _Asp; }
            set { _Asp = value; }
        }

        public string Pnm
        {
            get { return _Pnm; }
            set { _Pnm = value; }
        }
        public string Img
        {
            get { return _Img; }
            set { _Img = value; }
        }
        public string ImgS
        {
            get { return _ImgS; }
            set { _ImgS = value; }
        }
        public string Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        public string SalsePage
        {
            get { return _SalsePage; }
            set { _SalsePage = value; }
        }
        public string Review
        {
            get { return _Review; }
            set { _Review = value; }
        }
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }
        public string Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }
        public string TagLink
        {
            get { return _TagLink; }
            set { _TagLink = value; }
        }


        /// <summary>
        /// The developer ID is appended directly after the final equals sign, so getListRakuten
        /// must concatenate it before any other parameter.
        /// </summary>
        string base_url_Rakuten = "http://api.rakuten.co.jp/rws/1.12/rest?developerId=";
        /// <summary>
        /// This is a host name, not a URL; SignedRequestHelper receives it and builds the signed
        /// request URL.
        /// </summary>
        string base_url_Amazon = "ecs.amazonaws.jp";

        /// <summary>
        /// The query string already carries percent-encoded bytes, so the keyword appended here
        /// must be encoded the same way, as Shift_JIS in getListDennouHtml, not UTF-8.
        /// </summary>
        string base_url_Dennou_html = "http://www.d-064.com/search.php?depth=1&ConditionNum=1&output_form=image&num=30&sort_price=3&Charm=%8F%A4%95i%8C%9F%8D%F5&SearchWords=";
        /// <summary>
        /// getListDennou appends the page number verbatim, then the accesskey and sword parameters.
        /// </summary>
        string base_url_Dennou = "http://webservice.d-064.com/2.0/ProductSearch.php?page=";
        /// <summary>
        /// getListDennou_nise fills this the same way, with hid and email parameters before the
        /// keyword.
        /// </summary>
        string base_url_Dennou_nise = "http://webservice.d-064.com/get_tag.php?type=heavy&page=";

        /// <summary>
        /// getListInfotop appends the keyword encoded as EUC-JP, the same encoding it uses to read
        /// the reply.
        /// </summary>
        string base_url_Infotop = "http://www.infotop.jp/item.php?com=search&NAME_TXT=";
        string base_url_Infocart = "http://search.infocart.jp/cgi-bin/ai_search.cgi?enc=UTF-8&ie=UTF-8&oe=UTF-8&hl=ja&afid=%2F&perpage=20&phrase=";



        /// <summary>
        /// Every instance gets its own empty list, including each item the searches create.
        /// </summary>
        public Product()
        {
            Products = new List<Product>();
        }

        // 商品情報のリストを返却する
        public List<Product> getList()
        {
            // Returns the live list rather than a copy, so the caller sees items added by later
            // searches and its own changes affect this instance.
            return Products;
        }

        #region 電脳卸検索

        /// <summary>
        /// Queries the XML product service. aid becomes the accesskey and page is inserted as
        /// given. The keyword is URL-encoded with HttpUtility's default UTF-8, unlike the Shift_JIS
        /// encoding getListDennouHtml uses.
        /// </summary>
        public void getListDennou(string aid, string keywd, string page)
        {
            _available = false;

            // For example, page "2", aid "K" and keyword "ab" give the base URL followed by
            // "2&accesskey=K&sword=ab".
            base_url = base_url_Dennou + page + "&accesskey=" + aid + "&sword=" + HttpUtility.UrlEncode(keywd);

            try
            {
                System.Console.WriteLine(base_url);

                WebClient web = new WebClient();
                // The default StreamReader decodes the body as UTF-8 unless a byte order mark says
                // otherwise.
                Stream stream = web.OpenRead(base_url);
                StreamReader reader = new StreamReader(stream);
                string result2 = reader.ReadToEnd();
                reader.Close();
                web.Dispose();
                // The raw reply is logged before parsing, so it can still be inspected when
                // LoadXml throws.
                ComFunc.Log(result2);

                //XMLで結果を取得する
                XmlDocument doc = new XmlDocument();
                // A malformed reply throws here, before any item is added, and the empty catch
                // below leaves Products unchanged.
                doc.LoadXml(result2);

                // The path must match the feed's element names exactly, because XPath is case- and
                // spelling-sensitive. The feed getListDennou_nise reads has no middle level.
                string selectxml = "/ProductInfo/Responce/Details";
                XmlNodeList nodes = doc.SelectNodes(selectxml);

                foreach (XmlNode node2 in nodes)
                {
                    System.Console.WriteLine(node2.InnerText);
                    // Each Details element becomes one new Product.
                    Product data = new Product();

                    string pno = "";
                    // Only direct children are examined, and names must match exactly. If an
                    // element appears twice, the later value overwrites the earlier one.
                    foreach (XmlNode node3 in node2)
                    {
                        if (node3.Name == "ProductName") data.Pnm = ComFunc.gsHtmlPutbackSpecchar(node3.InnerText);
                        if (node3.Name == "ImageUrlSmall") data.ImgS = node3.InnerText;
                        if (node3.Name == "ImageUrlMedium") data.Img = node3.InnerText;
                        if (node3.Name == "ItemDetail") data.Comment = ComFunc.gsHtmlPutbackSpecchar(node3.InnerText);
                        // The yen suffix is added only when a Price element exists, so Price stays
                        // null otherwise. The price filter below depends on that.
                        if (node3.Name == "Price") data.Price = node3.InnerText + "円";
                        if (node3.Name == "DetailURL") data.SalsePage = node3.InnerText;
                        if (node3.Name == "ItemID") pno = node3.InnerText;
                    }

                    // 内容
                    data.Tag = "<a rel=\"nofollow\" href=\"" + HttpUtility.HtmlAttributeEncode(data.SalsePage) + "\"  target=\"_blank\">" + HttpUtility.HtmlEncode(data.Pnm) + "<br /><img src=\"" + HttpUtility.HtmlAttributeEncode(data.Img) + "\" border=\"0\"  align=\"left\"></a><br />";
                    // The Tag above links the name and medium image to the sales page with rel
                    // nofollow. TagLink keeps the same page URL without markup.
                    data.TagLink = data.SalsePage;
                    data.Asp = "電脳卸";

                    // A Price element that exists but is empty still yields the text "円", which is
                    // not null, so that item is kept.
                    if (data.Price != null)
                    {
                        Products.Add(data);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same flow as getListDennou, but the items sit directly under ProductInfo and the links
        /// are affiliate URLs built from the item ID. email and aid are appended without URL
        /// encoding, so they must already be safe inside a query string.
        /// </summary>
        public void getListDennou_nise(string email, string aid, string keywd, string page)
        {
            _available = false;

            base_url = base_url_Dennou_nise + page + "&hid=" + aid + "&email=" + email + "&sword=" + HttpUtility.UrlEncode(keywd);

            try
            {
                System.Console.WriteLine(base_url);

                WebClient web = new WebClient();
                Stream stream = web.OpenRead(base_url);
                StreamReader reader = new StreamReader(stream);
                string result2 = reader.ReadToEnd();
                reader.Close();
                web.Dispose();
                ComFunc.Log(result2);

                //XMLで結果を取得する
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result2);

                // This feed has no Responce level between the root and Details, unlike the one
                // getListDennou reads.
                string selectxml = "/ProductInfo/Details";
                XmlNodeList nodes = doc.SelectNodes(selectxml);

                foreach (XmlNode node2 in nodes)
                {
                    System.Console.WriteLine(node2.InnerText);
                    Product data = new Product();

                    string pno = "";
                    foreach (XmlNode node3 in node2)
                    {
                        if (node3.Name == "ProductName") data.Pnm = ComFunc.gsHtmlPutbackSpecchar(node3.InnerText);
                        if (node3.Name == "ImageUrlSmall") data.ImgS = node3.InnerText;
                        if (node3.Name == "ImageUrlMedium") data.Img = node3.InnerText;
                        if (node3.Name == "ItemDetail") data.Comment = ComFunc.gsHtmlPutbackSpecchar(node3.InnerText);
                        if (node3.Name == "Price") data.Price = node3.InnerText + "円";
                        if (node3.Name == "ItemDetail") data.SalsePage = "http://www.d-064.com";
                        if (node3.Name == "ItemID") pno = node3.InnerText;
                    }

                    // This overwrites anything the loop set, so SalsePage always comes from
                    // ItemID. For ItemID "123" the URL ends in "pid=123"; an item without ItemID
                    // ends in "pid=".
                    data.SalsePage = "http://www.d-064.com/han/product.php?pid=" + pno;
                    // 内容
                    data.Tag = "<a rel=\"nofollow\" href=\"" + HttpUtility.HtmlAttributeEncode("http://www.store-mix.com/ko-bai/product.php?pid=" + pno + "&hid=" + aid + "&aftype=pct02") + "\"  target=\"_blank\">" + HttpUtility.HtmlEncode(data.Pnm) + "<br /><img src=\"" + HttpUtility.HtmlAttributeEncode(data.Img) + "\" border=\"0\"  align=\"left\"></a><br />";
                    // This is the same affiliate URL used in Tag, with aid as hid, kept here
                    // without attribute encoding.
                    data.TagLink = "http://www.store-mix.com/ko-bai/product.php?pid=" + pno + "&hid=" + aid + "&aftype=pct02";
                    data.Asp = "電脳卸";

                    if (data.Price != null)
                    {
                        Products.Add(data);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Scrapes the HTML search result page instead of an API and extracts each product row with
        /// regular expressions. Every item gets a placeholder price. A failure shows a message box
        /// and then calls ComFunc.ShowError.
        /// </summary>
        public void getListDennouHtml(string aid, string keywd)
        {
            _available = false;
            // The site expects a Shift_JIS keyword, and the reply is decoded as Shift_JIS below.
            // A mismatch garbles the Japanese text and the patterns stop matching.
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");
            base_url = base_url_Dennou_html + HttpUtility.UrlEncode(keywd, sjisEnc);

            try
            {
                System.Console.WriteLine(base_url);

                WebClient web = new WebClient();
                Stream stream = web.OpenRead(base_url);
                StreamReader reader = new StreamReader(stream, System.Text.Encoding.GetEncoding("shift_jis"));
                string result2 = reader.ReadToEnd();
                reader.Close();
                web.Dispose();
                ComFunc.Log(result2);

                result2 = ComFunc.gsDelEnter(result2);

                // 商品エリアの抽出
                string pattern = "<table.*?class=\"search-result-table\">(?<Product_area>.*?)</table>";
                // Singleline lets the dot match line breaks, so each lazy .*? can span lines.
                // IgnoreCase tolerates tags written in upper case.
                Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Match mat = reg.Match(result2);

                // With no result table the method returns without items and without an error
                // message.
                if (mat.Success == false)
                {
                    return;
                }
                
                // 商品エリア配下の商品列を取得
                pattern = "<tr>(?<Product>.*?)</tr>";
                reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                // The row pattern runs over the whole page, not over the captured Product_area, so
                // the table match above serves only as a presence check. Rows that do not fit the
                // detailed pattern below are skipped.
                mat = reg.Match(result2);
                
                while (mat.Success)
                {
                    // 商品情報の抽出
                    pattern = "<td.*?>.*?<a href=(?<SalsePage>.*?)><img src=\"(?<ImgS>.*?)\".*?></a></td>.*?<td.*?>.*?" +
                        "<div.*?><img.*?>.*?<a.*?>(?<Pnm>.*?)</a></div>.*?<div.*?>.*?</div>.*?" +
                        "<div.*?><span class=\"price\"><img.*?>&nbsp;(?<Price>.*?)</span>.*?<span class=\"price\">.*?</span>" +
                        ".*?<img.*?>&nbsp;<span class=\"price\">(?<Price2>.*?)</span>.*?" +
                        "<div class=\"description\">(?<Comment>.*?)</div>.*?</td>";

                    // The pattern is rebuilt and compiled for every row. It captures the link
                    // target, thumbnail, name, two price spans and the description. The price
                    // groups are not used for the item's price.
                    reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    // Matching runs only on the current row's inner content, so one row's fields
                    // cannot leak into another.
                    Match mat2 = reg.Match(mat.Groups["Product"].Value);

                    if (mat2.Success)
                    {
                        // The item ID comes from the thumbnail URL. A thumbnail outside the
                        // expected path yields an empty ID, and that row is skipped.
                        string pno = getDennoPno(mat2.Groups["ImgS"].Value);

                        if (pno != "")
                        {
                            Product data = new Product();

                            data.ImgS = mat2.Groups["ImgS"].Value;
                            // Img also takes the thumbnail, so the link tag below shows the small
                            // image.
                            data.Img = mat2.Groups["ImgS"].Value;
                            data.Comment = ComFunc.gsDelHtmlTag(mat2.Groups["Comment"].Value, "<", ">", "");
                            data.Pnm = ComFunc.gsHtmlPutbackSpecchar(mat2.Groups["Pnm"].Value);
                            // The captured href is a path on the site and is prefixed with the
                            // host here. The affiliate link below swaps the /han/ path segment for
                            // /ko-bai/ on a different host.
                            data.SalsePage = "http://www.d-064.com" + mat2.Groups["SalsePage"].Value;

                            // 内容
                            string SalsePage = mat2.Groups["SalsePage"].Value.Replace("/han/", "/ko-bai/");
                            // The comment is decoded and then re-encoded, so entities already
                            // present in the page are not double-escaped ("&amp;" stays "&amp;",
                            // not "&amp;amp;").
                            data.Tag = "<a rel=\"nofollow\" href=\"" + HttpUtility.HtmlAttributeEncode("http://www.store-mix.com" + SalsePage + "&hid=" + aid + "&aftype=pct01") + "\"  target=\"_blank\">" + HttpUtility.HtmlEncode(data.Pnm) + "<br /><img src=\"" + HttpUtility.HtmlAttributeEncode(data.Img) + "\" border=\"0\"  align=\"left\"></a>" + HttpUtility.HtmlEncode(HttpUtility.HtmlDecode(data.Comment));
                            // A fixed placeholder keeps Price non-null, because the prices
                            // captured from the page are not used.
                            data.Price = "----- 円";
                            data.Asp = "電脳卸";

                            Products.Add(data);
                        }
                    }

                    // NextMatch resumes after the current row, so every row on the page is visited
                    // once.
                    mat = mat.NextMatch();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                ComFunc.ShowError("[電脳卸検索]　失敗しました。：" + ex.Message + "\r\n" + base_url);
            }
        }

        /// <summary>
        /// Fetches a product page as Shift_JIS and fills the given Product in place: Price from the
        /// item-price2 span, and Comment from the item-price1 span with a label in front. The same
        /// object is returned even when the request or parsing fails, possibly with only some
        /// fields updated. base_url is overwritten with url.
        /// </summary>
        private Product getDennoPrice(string url, Product data)
        {
            base_url = url;

            try
            {
                System.Console.WriteLine(base_url);

                WebClient web = new WebClient();
                Stream stream = web.OpenRead(base_url);
                StreamReader reader = new StreamReader(stream, System.Text.Encoding.GetEncoding("shift_jis"));
                string result2 = reader.ReadToEnd();
                reader.Close();
                web.Dispose();
                ComFunc.Log(result2);

                result2 = ComFunc.gsDelEnter(result2);

                // 商品列の抽出
                string pattern = "<span class=\"item-price2\">(?<P1>.*?)</span>";
                Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Match mat = reg.Match(result2);

                if (mat.Success)
                {
                    data.Price = mat.Groups["P1"].Value;
                }

                pattern = "<span class=\"item-price1\">(?<P1>.*?)</span>";
                reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                mat = reg.Match(result2);

                if (mat.Success)
                {
                    // Comment is replaced, not extended, so any description set earlier is lost.
                    data.Comment = "報酬額：" + mat.Groups["P1"].Value + "  ";
                }

                return data;
            }
            catch (Exception)
            {
                return data;
            }
        }

        // 商品IDの取得
        private string getDennoPno(string url)
        {
            // The dots in this pattern are unescaped and match any character. The lazy group stops
            // at the first slash after the thumbnail directory.
            string pattern = "http://image.d-064.com/products/images/samnail/(?<Pno>.*?)/";
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // The appended slash gives the lazy group a terminator when the ID is the last path
            // segment, so a URL ending in ".../samnail/123" still yields "123".
            Match mat = reg.Match(url + "/");

            if (mat.Success)
            {
                return mat.Groups["Pno"].Value;
            }
            else
            {
                return "";
            }
        }

        #endregion 電脳卸検索

        #region アマゾン検索

        /// <summary>
        /// Builds an ItemSearch request for new items across all categories, signs it with the
        /// secret key through SignedRequestHelper, and parses the items from the reply. The signing
        /// call runs before the try block, so an exception there reaches the caller instead of the
        /// error dialog.
        /// </summary>
        public void getListAmazon(string AMZNAssociateTag, string AMZNScret, string AWSAccessKeyId, string keywd)
        {
            _available = false;

            SignedRequestHelper helper = new SignedRequestHelper(AWSAccessKeyId, AMZNScret, base_url_Amazon);
            IDictionary<string, string> r1 = new Dictionary<string, string>();
            r1["AssociateTag"] = AMZNAssociateTag;
            r1["Condition"] = "New";
            r1["Keywords"] = keywd;
            r1["Operation"] = "ItemSearch";
            r1["ResponseGroup"] = "Medium,OfferFull,OfferSummary";
            r1["SearchIndex"] = "Blended";
            r1["Service"] = "AWSECommerceService";
            // FetchTitle's namespace uses this same API version string.
            r1["Version"] = "2009-03-31";

            String apiurl = helper.Sign(r1);

            try
            {
                System.Console.WriteLine(apiurl);

                WebClient web = new WebClient();
                Stream stream = web.OpenRead(apiurl);
                StreamReader reader = new StreamReader(stream);
                string result2 = reader.ReadToEnd();
                reader.Close();
                web.Dispose();
                ComFunc.Log(result2);

                result2 = ComFunc.gsDelEnter(result2);

                // XMLの解析を効率化するため、Item以下のソースを抽出してからXML解析する
                string pattern = "<Items>(?<items>.*?)</Items>";
                Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Match mat = reg.Match(result2);
                
                if (mat.Success)
                {
                    // Wrapping the fragment in a bare Items element gives a document with no
                    // namespace declaration, so the plain XPath below matches. On the full reply,
                    // namespaced elements would need an XmlNamespaceManager.
                    result2 = "<Items>" + mat.Groups["items"].Value + "</Items>";
                }
                else
                {
                    // Without an Items element nothing is added and _available stays false.
                    return;
                }
                
                ComFunc.Log(result2);

                //XMLで結果を取得する
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result2);

                string selectxml = "/Items/Item";
                XmlNodeList nodes = doc.SelectNodes(selectxml);

                foreach (XmlNode node2 in nodes)
                {
                    System.Console.WriteLine(node2.InnerText);

                    Product data = new Product();

                    foreach (XmlNode node3 in node2)
                    {
                        // ItemAttributes配下の商品場内とコメントを取得
                        if (node3.Name == "ItemAttributes")
                        {
                            foreach (XmlNode node4 in node3)
                            {
                                if (node4.Name == "Title") data.Pnm = ComFunc.gsHtmlPutbackSpecchar(node4.InnerText);
                                // Feature can repeat. Each assignment overwrites the last, so only
                                // the final Feature is kept. Review below behaves the same way.
                                if (node4.Name == "Feature") data.Comment = node4.InnerText;
                            }
                        }

                        // 商品画像URLを取得
                        if (node3.Name == "MediumImage")
                        {
                            foreach (XmlNode node4 in node3)
                            {
                                // Image URLs pass through entity put-back, so escaped ampersands
                                // in query strings become plain characters again.
                                if (node4.Name == "URL") data.Img = ComFunc.gsHtmlPutbackSpecchar(node4.InnerText);
                            }
                        }

                        // 商品画像URLを取得
                        if (node3.Name == "SmallImage")
                        {
                            foreach (XmlNode node4 in node3)
                            {
                                if (node4.Name == "URL") data.ImgS = ComFunc.gsHtmlPutbackSpecchar(node4.InnerText);
                            }
                        }

                        // 商品URLを取得
                        if (node3.Name == "DetailPageURL")
                        {
                            // Tag holds the raw page URL only until the markup is built after the
                            // loop.
                            data.Tag = node3.InnerText;
                            data.SalsePage = node3.InnerText;
                        }

                        // OfferSummary配下から金額情報を取得
                        if (node3.Name == "OfferSummary")
                        {
                            foreach (XmlNode node4 in node3)
                            {
                                if (node4.Name == "LowestNewPrice")
                                {
                                    foreach (XmlNode node5 in node4)
                                    {
                                        // A new price always wins. Even when LowestUsedPrice comes
                                        // first and fills Price, a later LowestNewPrice overwrites
                                        // it.
                                        if (node5.Name == "FormattedPrice") data.Price = node5.InnerText;
                                    }
                                }

                                // The used price is taken only while no new price has been found.
                                // An item with neither price keeps Price null and is dropped.
                                if(node4.Name == "LowestUsedPrice" && data.Price == null)
                                {
                                    foreach (XmlNode node5 in node4)
                                    {
                                        if (node5.Name == "FormattedPrice") data.Price = node5.InnerText;
                                    }
                                }

                            }
                        }

                        // レビューを取得
                        if (node3.Name == "EditorialReviews")
                        {
                            foreach (XmlNode node4 in node3)
                            {
                                if (node4.Name == "EditorialReview")
                                {
                                    foreach (XmlNode node5 in node4)
                                    {
                                        if (node5.Name == "Content") data.Review = node5.InnerText;
                                    }
                                }
                            }
                        }
                    }

                    // 商品リンクを文字列型に格納
                    data.TagLink = data.Tag;
                    // The medium image URL read above is replaced by the small one, so both fields
                    // hold the same value and the tag shows the small image.
                    data.Img = data.ImgS;

                    // 商品画像添付あり/なしの2パターン
                    if (!string.IsNullOrEmpty(data.ImgS))
                    {
                        // With a small image, the tag is a text link with the name followed by an
                        // image link to the same page. Without one, it is only the text link.
                        string val = "<a href=\"" + HttpUtility.HtmlAttributeEncode(data.Tag) + "\"  target=\"_blank\">" + HttpUtility.HtmlEncode(data.Pnm) + "</a><br />";
                        data.Tag = val + "<a href=\"" + HttpUtility.HtmlAttributeEncode(data.Tag) + "\"  target=\"_blank\"><img src=\"" + HttpUtility.HtmlAttributeEncode(data.ImgS) + "\" align=\"left\" border=\"0\" /></a>";
                        data.Tag = data.Tag + "<br />";
                    }
                    else
                    {
                        data.Tag = "<a href=\"" + HttpUtility.HtmlAttributeEncode(data.Tag) + "\"  target=\"_blank\">" + HttpUtility.HtmlEncode(data.Pnm) + "</a><br />";
                    }

                    data.Asp = "アマゾン";
                    if (data.Price != null) Products.Add(data);
                }

                // This is reached only when parsing finished without an exception, even if no item
                // had a price.
                _available = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                ComFunc.ShowError("[アマゾン検索]　失敗しました。：" + ex.Message + "\r\n" + apiurl);
            }
        }

        // URLからアマゾンのProductタイトルを取得
        private static string FetchTitle(string url)
        {
            // This namespace must match the one the reply's elements are declared in, or
            // GetElementsByTagName finds nothing.
            string ns = "http://webservices.amazon.com/AWSECommerceService/2009-03-31";

            try
            {
                ComFunc.Log(url);

                // WebRequestクラスを使って、指定したURLのXMLを取得する。
                WebRequest http = WebRequest.Create(url);
                WebResponse sv = http.GetResponse();

                // 上記のHTTP通信で取得したXMLを XmlDocumentオブジェクトでに記録する。
                XmlDocument serviceXml = new XmlDocument();
                serviceXml.Load(sv.GetResponseStream());

                // XmlDocument から タイトルを参照する。
                XmlNode title = serviceXml.GetElementsByTagName("Title", ns).Item(0);
                // If no Title element exists, Item(0) returns null and reading InnerText throws.
                // The catch then returns null, which is also the result for any network or XML
                // failure.
                string titleString = title.InnerText;

                return titleString;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion アマゾン検索

        #region 楽天市場検索

        /// <summary>
        /// Queries the Rakuten item search API with the developer and affiliate IDs appended as
        /// given and the keyword URL-encoded as UTF-8. It parses the items the same way
        /// getListAmazon does and keeps every parsed item, with or without a price.
        /// </summary>
        public void getListRakuten(string developerId, string affiliateId, string keywd)
        {
            _available = false;

            base_url = base_url_Rakuten + developerId + "&affiliateId=" + affiliateId +
                "&operation=ItemSearch&version=2008-09-01&sort=%2daffiliateRate&field=0&availability=1&imageFlag=1&keyword=" +
                HttpUtility.UrlEncode(keywd);

            try
            {
                System.Console.WriteLine(base_url);

                WebClient web = new WebClient();
                Stream stream = web.OpenRead(base_url);
                StreamReader reader = new StreamReader(stream);
                string result2 = reader.ReadToEnd();
                reader.Close();
                web.Dispose();

                result2 = ComFunc.gsDelEnter(result2);

                // XMLの解析を効率化するため、Item以下のソースを抽出してからXML解析する
                string pattern = "<Items>(?<item>.*?)</Items>";
                Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Match mat = reg.Match(result2);
                
                if (mat.Success)
                {
                    // As in getListAmazon, only the Items fragment is parsed under a rebuilt root,
                    // so the XPath below needs no namespace handling.
                    result2 = "<Items>" + mat.Groups["item"].Value + "</Items>";
                }
                else
                {
                    return;
                }

                //XMLで結果を取得する
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result2);

                string selectxml = "/Items/Item";
                XmlNodeList nodes = doc.SelectNodes(selectxml);

                foreach (XmlNode node2 in nodes)
                {
                    System.Console.WriteLine(node2.InnerText);

                    Product data = new Product();

                    foreach (XmlNode node3 in node2)
                    {
                        if (node3.Name == "itemName") data.Pnm = ComFunc.gsHtmlPutbackSpecchar(node3.InnerText);
                        if (node3.Name == "affiliateUrl") data.Tag = node3.InnerText;
                        if (node3.Name == "smallImageUrl") data.ImgS = node3.InnerText;
                        if (node3.Name == "mediumImageUrl") data.Img = node3.InnerText;
                        if (node3.Name == "itemPrice")
                        {
                            decimal priceValue;
                            // A parsable number is shown with group separators and no decimals.
                            // Under a culture that groups with commas, "1980" becomes "1,980円",
                            // while text that does not parse is kept as is with the suffix.
                            data.Price = (decimal.TryParse(node3.InnerText, out priceValue) ? string.Format("{0:N0}", priceValue) : node3.InnerText) + "円";
                        }
                        if (node3.Name == "itemCaption") data.Comment = ComFunc.gsDelHtmlTag(node3.InnerText, "<", ">", "");
                        // Tag and SalsePage both take the affiliate URL, so the post link and the
                        // sales page are the same.
                        if (node3.Name == "affiliateUrl") data.SalsePage = node3.InnerText;
                    }
                    
                    data.TagLink = data.Tag;
                    
                    // An empty medium image URL gives a name-only link; otherwise the name link is
                    // followed by a linked image.
                    if (data.Img != "")
                    {
                        string val = "<a href=\"" + HttpUtility.HtmlAttributeEncode(data.Tag) + "\"  target=\"_blank\">" + HttpUtility.HtmlEncode(data.Pnm) + "</a><br />";
                        data.Tag = val + "<a href=\"" + HttpUtility.HtmlAttributeEncode(data.Tag) + "\"  target=\"_blank\"><img src=\"" + HttpUtility.HtmlAttributeEncode(data.Img) + "\" align=\"left\" border=\"0\" /></a>";
                        data.Tag = data.Tag + "<br />";
                    }
                    else
                    {
                        data.Tag = "<a href=\"" + HttpUtility.HtmlAttributeEncode(data.Tag) + "\"  target=\"_blank\">" + HttpUtility.HtmlEncode(data.Pnm) + "</a><br />";
                    }

                    data.Asp = "楽天市場";

                        // Unlike the other API searches, this adds every item without checking
                        // Price.
                        Products.Add(data);
                }

                _available = true;
            }
            catch (Exception)
            {
            }
        }
        #endregion 楽天市場検索

        #region インフォトップ検索

        /// <summary>
        /// Scrapes the HTML search page, encoding the keyword as EUC-JP and decoding the reply as
        /// EUC-JP so the Japanese patterns match. It builds an affiliate click link from aid and
        /// the product ID, and keeps only items whose ID can be read from the small image path.
        /// </summary>
        public void getListInfotop(string aid, string keywd)
        {
            _available = false;
            System.Text.Encoding eucEnc = System.Text.Encoding.GetEncoding("euc-jp");
            base_url = base_url_Infotop + HttpUtility.UrlEncode(keywd, eucEnc);

            try
            {
                System.Console.WriteLine(base_url);

                WebClient web = new WebClient();
                Stream stream = web.OpenRead(base_url);
                StreamReader reader = new StreamReader(stream, System.Text.Encoding.GetEncoding("euc-jp"));
                string result2 = reader.ReadToEnd();
                reader.Close();
                web.Dispose();
                result2 = ComFunc.gsDelEnter(result2);
                ComFunc.Log(result2);

                string pattern = "<div class=\"newitem_item_box\"><div class=\"newitem_item\"><a.*?>" +
                    "<img src=\"(?<ImgS>.*?)\".*?>.*?</a>.*?</div>.*?<div class=\"newitem_txt\">" +
                    "<a href=\"(?<SalsePage>.*?)\".*?>(?<Pnm>.*?)</a></div>.*?<div class=\"newitem_catch\">(?<Comment>.*?)</div>" +
                    ".*?<div class=\"newitem_info\">.*?<span.*?>(?<Price>.*?)</span>.*?</div>.*?</div></div>";

                // Each match covers one whole product box, from the image through the price span,
                // so the capture groups always belong to the same product.
                Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Match mat = reg.Match(result2);
                
                while (mat.Success)
                {
                    // The ID is cut from the small image path. A box whose image does not follow
                    // that naming yields an empty ID and is skipped.
                    string pno = getInfoTopPno(mat.Groups["ImgS"].Value);

                    if (pno != "")
                    {
                        Product data = new Product();

                        data.ImgS = "http://www.infotop.jp/" + mat.Groups["ImgS"].Value;
                        // A larger banner URL is built from the ID. It is kept only if the check
                        // below can download it and load it as an image.
                        data.Img = "http://www.infotop.jp/img/banner1_" + pno + ".gif";
                       
                        // 大きな画像が取得できない場合に、小さな画像に置き換える
                        string[] str1 = data.Img.Split('/');
                        // The temp file name is the last path segment with any query removed; for
                        // example, a banner URL ending in "banner1_123.gif" is saved as
                        // "banner1_123.gif".
                        string[] str2 = str1[str1.Length - 1].Split('?');

                        try
                        {
                            WebFunc webf = new WebFunc();
                            webf.getFile(data.Img, ComFunc.baseUserDir() + "\\tmp\\" + str2[0]);
                            // Loading the file proves it is a valid image. Disposing the image
                            // releases the lock Image.FromFile holds on the file.
                            System.Drawing.Image img = System.Drawing.Image.FromFile(ComFunc.baseUserDir() + "\\tmp\\" + str2[0]);
                            img.Dispose();
                        }
                        catch (Exception)
                        {
                            // Any failure in the download or the image load falls back to the
                            // small image, so Img always ends up with a URL.
                            data.Img = "http://www.infotop.jp/" + mat.Groups["ImgS"].Value;
                        }
                        
                        data.Comment = mat.Groups["Comment"].Value;
                        data.Pnm = ComFunc.gsHtmlPutbackSpecchar(mat.Groups["Pnm"].Value);
                        data.Tag = "<a href=\"" + HttpUtility.HtmlAttributeEncode("http://www.infotop.jp/click.php?aid=" + aid + "&iid=" + pno) + "\"  target=\"_blank\">" + HttpUtility.HtmlEncode(data.Pnm) + "<br /><img src=\"" + HttpUtility.HtmlAttributeEncode(data.Img) + "\" border=\"0\"  align=\"left\"></a>";
                        data.TagLink = "http://www.infotop.jp/click.php?aid=" + aid + "&iid=" + pno;
                        // Price is the raw text of the info span, without the yen suffix the API
                        // searches add.
                        data.Price = mat.Groups["Price"].Value;
                        data.SalsePage = mat.Groups["SalsePage"].Value;
                        data.Asp = "インフォトップ";
                        
                        Products.Add(data);
                    }

                    mat = mat.NextMatch();
                }
            }
            catch (Exception)
            {
            }
        }

        // 商品番号の取得
        private string getInfoTopPno(string img)
        {
            // The lazy group stops at the first dot after "hp_", so "img/hp_123.jpg" yields "123".
            // A path without "img/hp_" yields an empty string.
            string pattern = "img/hp_(?<Pno>.*?)\\.";
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match mat = reg.Match(img);

            if (mat.Success)
            {
                return mat.Groups["Pno"].Value;
            }
            else
            {
                return "";
            }
        }
        #endregion インフォトップ検索

        #region インフォカート検索

        // 商品番号の取得
        private string getInfoCartPno(string url)
        {
            // The lazy group stops at the first slash after "/t/", and the trailing .*? matches
            // nothing. A URL without that prefix yields an empty string.
            string pattern = "http://www.infocart.jp/t/(?<Pno>.*?)/.*?";
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match mat = reg.Match(url);

            if (mat.Success)
            {
                return mat.Groups["Pno"].Value;
            }
            else
            {
                return "";
            }
        }

        private int getChkInfoCart(string chkwd, string keywd)
        {
            return 1;
        }

        public void getListInfocart(string aid, string keywd)
        {
            _available = false;
        }

        public void getListInfocart2(string aid, string keywd)
        {
        }

        #endregion インフォカート検索

    }
}

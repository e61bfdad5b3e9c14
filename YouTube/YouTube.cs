/*
 * Searches a video feed by keyword and collects the matches as YouTube objects holding a title, a
 * URL and a description. A caller creates one instance, runs find (regex scraping) or find2
 * (SyndicationFeed parsing) one or more times, and then reads the accumulated results through
 * getList. Each search catches its own errors: find logs them and find2 shows a message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using System.ServiceModel.Syndication;
using System.Xml;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    partial class YouTube
    {
        private string _Url;

        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }
        private string _Title;

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// Query prefix. find and find2 each build their own URL from it with the URL-encoded
        /// keyword after "vq=", so a second search sends only its own keyword. The format value
        /// here matches the yt:format that the content pattern in find requires.
        /// </summary>
        private string base_url = "http://gdata.youtube.com/feeds/api/videos?" +
                                  "orderby=viewCount&" + 
                                  "format=5&" +
                                  "start-index=1&vq=";
        private bool _available;
        /// <summary>
        /// Holds the results of every find and find2 call on this instance. Nothing clears it, so a
        /// second search appends to the first one's results.
        /// </summary>
        private List<YouTube> YouTubes;
        public YouTube()
        {
            YouTubes = new List<YouTube> ();
        }
        /// <summary>
        /// Scrapes the feed with regular expressions and adds one result per entry whose media
        /// group yields a non-empty Url. Any exception is logged, and the list keeps whatever was
        /// collected before the failure.
        /// </summary>
        public void find(string keywd)
        {
            _available = false;
            // The keyword is URL-encoded, so a space becomes + and non-ASCII characters become %XX
            // escapes of their UTF-8 bytes.
            string url = base_url + HttpUtility.UrlEncode(keywd);
            try
            {
                System.Console.WriteLine(url);
                ComFunc.Log(url);
                WebClient wc = new WebClient();
                Stream st = wc.OpenRead(url);
                StreamReader sr = new StreamReader(st);
                string strResult = sr.ReadToEnd();
                sr.Close();
                wc.Dispose();
                strResult = ComFunc.gsDelEnter(strResult);
                // Each lazy match is one <entry> body, and the inner patterns run only inside it.
                // That way a title and a media group from different entries can't be paired.
                string MPATTERN = @"<entry>(?<entrys>.*?)</entry>";
                Regex r = new Regex(MPATTERN, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                for (Match m = r.Match(strResult); m.Success; m = m.NextMatch())
                {
                    MPATTERN = @"<title.*>(?<Title>.*?)</title>"+
                               ".*<media:group>(?<Media>.*?)</media:group>";
                    // Reassigning r doesn't disturb the outer loop, because m.NextMatch continues
                    // with the regex that produced m.
                    r = new Regex(MPATTERN, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    for (Match m2 = r.Match(m.Groups["entrys"].Value); m2.Success; m2 = m2.NextMatch())
                    {
                        YouTube You = new YouTube();
                        You.Title = m2.Groups["Title"].Value;
                        System.Console.WriteLine(You.Title);
                        // Accepts only a content element tagged yt:format='5' that is followed
                        // later by a plain-text description; a media group missing either one is
                        // skipped.
                        MPATTERN = @"<media:content url='(?<Url>.*?)' *.yt:format='5'/>"+
                                   ".*<media:description type='plain'>(?<Description>.*?)</media:description>";
                        r = new Regex(MPATTERN, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        Match m3 = r.Match(m2.Groups["Media"].Value);
                        if (m3.Success)
                        {
                            You.Url = m3.Groups["Url"].Value;
                            // The lazy capture can run past the closing quote into later
                            // attributes. Keeping the first space-separated token and dropping a
                            // trailing quote recovers the address: abc' type='x becomes abc', then
                            // abc.
                            string[] Urlspt = You.Url.Split(' ');

                            if (Urlspt[0].Substring(Urlspt[0].Length - 1, 1) == "'")
                            {
                                Urlspt[0] = Urlspt[0].Substring(0, Urlspt[0].Length - 1);
                            }
                            You.Url = Urlspt[0];
                            You.Description = m3.Groups["Description"].Value;
                            System.Console.WriteLine(You.Url);
                            System.Console.WriteLine(You.Description);
                            // Entries whose cleaned address comes out empty are not added.
                            if (You.Url != "")
                            {
                                YouTubes.Add(You);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ComFunc.Log("[YouTube検索] 失敗しました。：" + ex.Message);
            }
        }
        /// <summary>
        /// Parses the same feed with SyndicationFeed and adds one result per item that has at least
        /// one link. Only Title is set, while Url and Description stay unset. The links are only
        /// printed to the console.
        /// </summary>
        public void find2(string keywd)
        {
            _available = false;
            string url = base_url + HttpUtility.UrlEncode(keywd);
            try
            {
                System.Console.WriteLine(url);
                using (XmlReader reader = XmlReader.Create(url))
                {
                    SyndicationFeed feed = SyndicationFeed.Load(reader);
                    System.Console.WriteLine("title:" + feed.Title.Text);
                    foreach (SyndicationItem item in feed.Items)
                    {
                        YouTube You = new YouTube();
                        System.Console.WriteLine("item Title:"+item.Title.Text);
                        You._Title = item.Title.Text;
                        if (item.Links.Count > 0)
                        {
                            for (int i = 0; i < item.Links.Count; i++)
                            {
                                System.Console.WriteLine(item.Links[i].Uri.AbsoluteUri);
                            }
                            YouTubes.Add(You);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Returns the live list, not a copy, so later searches on this instance change what the
        /// caller already holds.
        /// </summary>
        public List<YouTube> getList()
        {
            return YouTubes;
        }
    }
}

/*
 * getThumbnail downloads a YouTube page, records the local file path for the video's thumbnail and
 * cuts the thumbnail image address out of the page's HTML.
 */
using System;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    partial class YouTube
    {
        public string id;
        public string timestamp;
        public string thumbnailURL;
        public string thumbnailFilename;

        public void getThumbnail(string url)
        {
            // This local id hides the id field, which keeps its value.
            string id = YouTubeApiHelper.getIdFromURL(url);
            thumbnailFilename = Application.StartupPath + "\\" + ComFunc.YouTubeDirectry + "\\" + ComFunc.YouTubeThumbnailDir + "\\" + id + ComFunc.YouTubeThumbnailExt;

            System.Net.WebRequest webreq = System.Net.WebRequest.Create(url);
            System.Net.HttpWebResponse webres = (System.Net.HttpWebResponse)webreq.GetResponse();
            System.IO.Stream stream = webres.GetResponseStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(stream);
            string html = sr.ReadToEnd();                 // htmlを取る
            sr.Close();
            webres.Close();
            string emit1 = "img\" src=\"";
            string emit2 = "/0.jpg";
            // count1 moves past the marker, 10 characters. If the marker is missing,
            // LastIndexOf returns -1 and count1 becomes 9.
            int count1 = html.LastIndexOf(emit1, html.Length);
            count1 += emit1.Length;
            // Example: if the marker starts at 100, count1 is 110; if "/0.jpg" then starts at 150,
            // count2 is 157, and the 47 characters from position 110 are taken.
            int count2 = html.IndexOf(emit2, count1, html.Length - count1) + 7;
            thumbnailURL = html.Substring(count1, count2 - count1);
        }
    }
}

/*
 * getIdFromURL returns the text between the first "=" and the next "&", so "watch?v=abc&t=5" gives
 * "abc"; a URL with no "=" makes it throw.
 */
using System;
using System.Security.Cryptography;

namespace YouTubeブログ投稿
{
    public class YouTubeApiHelper
    {
        #region 特定の情報の抜粋系（string → string）
        /// <summary>
        /// YoutubeのURLからID番号にだけ抽出する
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string getIdFromURL(string url)
        {
            string[] split1 = url.Split(new char[] { '=' });
            string[] split2 = split1[1].Split(new char[] { '&' });
            return split2[0];
        }
        #endregion
    }
}

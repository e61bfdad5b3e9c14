/*
 * Downloads a URL to a local file, either in the background or blocking until done.
 */
using System;
using System.Net;

namespace YouTubeブログ投稿
{
    class WebFunc
    {
        /// <summary>
        /// ファイルを非同期でダウンロードする
        /// </summary>
        /// <param name="asUrl">URL</param>
        /// <param name="asSavepath">asSavepath</param>

        public void getFileAsync(string asUrl, string asSavepath)
        {
            //サーバーから取り込み

            Uri uri = new Uri(asUrl);

            //ダウンローダ
            WebClient wc = new WebClient();
            // Returns at once while the download continues; with no completion handler attached,
            // nothing here reports when or whether the file arrives.
            wc.DownloadFileAsync(uri, asSavepath);
        }

        /// <summary>
        /// ファイルをダウンロードする
        /// </summary>
        /// <param name="asUrl">URL</param>
        /// <param name="asSavepath">asSavepath</param>
        public void getFile(string asUrl, string asSavepath)
        {
            try
            {
                WebClient wc = new WebClient();

                // Blocks until done; any failure is swallowed, so the caller gets no signal.
                wc.DownloadFile(asUrl, asSavepath);
                wc.Dispose();
            }
            catch (Exception)
            {

            }
        }
    }
}

/*
 * Extracts the ten-character item code from a product URL path segment, or returns an empty string
 * when there is none.
 */
using System.Text.RegularExpressions;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// アマゾン商品URL操作
    /// </summary>
    class Amazon
    {
        /// <summary>
        /// 商品URL（/dp/, /gp/product/, /ASIN/ の後）から10桁のASINを取り出す。無ければ ""
        /// </summary>
        public static string getAsin(string url)
        {
            // A null url acts as empty, and the code must be followed by "/", "?" or the end, so a
            // longer segment fails.
            Match m = Regex.Match(url ?? "", "/(?:dp|gp/product|ASIN)/(?<asin>[0-9A-Za-z]{10})(?:[/?]|$)");
            return m.Success ? m.Groups["asin"].Value : "";
        }
    }
}

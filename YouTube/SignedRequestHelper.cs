/*
 * Builds signed GET URLs for a product API. Sign copies the caller's parameters into a dictionary
 * sorted by ParamComparer and adds the access key and current UTC timestamp. It then
 * percent-encodes each name and value and joins them into a query. It signs "GET", host, path and
 * query with HMAC-SHA256, using the secret bytes set in the constructor, and appends the Base64
 * signature.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// アマゾン商品APIのリクエストURLに署名する（署名バージョン2）
    /// </summary>
    class SignedRequestHelper
    {
        private string endPoint;
        private string akid;
        private byte[] secret;

        public SignedRequestHelper(string awsAccessKeyId, string awsSecretKey, string destination)
        {
            // The same lowercased host goes into both the signed text and the returned URL.
            this.endPoint = destination.ToLower();
            this.akid = awsAccessKeyId;
            // A null secret becomes an empty key, since Encoding.GetBytes would throw on null.
            this.secret = Encoding.UTF8.GetBytes(awsSecretKey ?? "");
        }

        /// <summary>
        /// AWSAccessKeyId と Timestamp を加え、パラメータ名順に並べて署名したURLを返す
        /// </summary>
        public string Sign(IDictionary<string, string> request)
        {
            SortedDictionary<string, string> sorted = new SortedDictionary<string, string>(request, new ParamComparer());
            // Set after copying, so these replace any caller entries with the same names.
            sorted["AWSAccessKeyId"] = this.akid;
            sorted["Timestamp"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

            StringBuilder query = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in sorted)
            {
                if (query.Length > 0) query.Append("&");
                // Encoding each name and value apart keeps '=' and '&' inside values from
                // splitting the query.
                query.Append(PercentEncodeRfc3986(kv.Key) + "=" + PercentEncodeRfc3986(kv.Value));
            }
            string canonical = query.ToString();

            // 署名対象：GET\nホスト\nパス\nクエリ
            string toSign = "GET\n" + this.endPoint + "\n/onca/xml\n" + canonical;
            HMACSHA256 hmac = new HMACSHA256(this.secret);
            string signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(toSign)));

            // Base64 can contain '+', '/' and '=', so the signature is encoded too, e.g. '+'
            // becomes %2B.
            return "http://" + this.endPoint + "/onca/xml?" + canonical + "&Signature=" + PercentEncodeRfc3986(signature);
        }

        /// <summary>
        /// RFC 3986 の非予約文字（英数字 - _ . ~）以外を %XX（大文字）にする
        /// </summary>
        private string PercentEncodeRfc3986(string str)
        {
            StringBuilder sb = new StringBuilder();
            // Null input becomes an empty string rather than an exception.
            foreach (byte b in Encoding.UTF8.GetBytes(str ?? ""))
            {
                // Each UTF-8 byte is tested alone, so a multi-byte character becomes several
                // escapes: é (bytes C3 A9) gives %C3%A9.
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9')
                    || c == '-' || c == '_' || c == '.' || c == '~')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append('%' + b.ToString("X2"));
                }
            }
            return sb.ToString();
        }
    }
}

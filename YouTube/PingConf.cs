namespace YouTubeブログ投稿
{
    /// <summary>
    /// One ping destination. PngId is the key that PingConfList uses to get, update and delete
    /// entries.
    /// </summary>
    class PingConf
    {
        /// <summary>
        /// Ping先ID
        /// </summary>
        public int PngId;

        /// <summary>
        /// 送信先URL
        /// </summary>
        public string PngUrl;

    }
}

namespace YouTubeブログ投稿
{
    /// <summary>
    /// 使用済みYouTube動画（UseYouTube.xml の UseYouTube 要素 1 件）
    /// </summary>
    class UseYouTube
    {
        public string url;
        /// <summary>
        /// 使用日（ComFunc.glGetToday の yyyymmdd 形式）
        /// </summary>
        public string usedate;
    }
}

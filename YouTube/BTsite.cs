/*
 * Holds one registered blog account as plain public fields, with no logic of its own to fill or
 * check them.
 */
namespace YouTubeブログ投稿
{
    /// <summary>
    /// 登録ブログ情報（BTsite.xml の BTsite 要素 1 件）
    /// </summary>
    class BTsite
    {
        public int id;
        public int bsite_id;
        public int status;
        public string title;
        public string url;
        public string senddate;
        public string blog_id;
        public string endpoint;
        public string api_type;
        public string memo;
        public string user;
        public string pass;
        public string pingdate;
    }
}

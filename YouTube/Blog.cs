/*
 * Holds one blog's URL, ID and name, and ToString returns the ID, so a combo box that lists Blog
 * objects shows their IDs.
 */
namespace YouTubeブログ投稿
{
    /// <summary>
    /// ブログ情報
    /// </summary>
    internal class Blog
    {
        public string url;
        public string blogid;
        public string blogName;

        public Blog()
        {
        }

        /// <summary>
        /// cmbBlog に表示する文字列（ブログID）
        /// </summary>
        public override string ToString()
        {
            return blogid;
        }
    }
}

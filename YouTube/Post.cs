/*
 * Signs in to a blog service and returns either the user's blogs or the URL of one of them. Both
 * public methods go through getBloginfo. It builds a BTsite from the service entry that getFc2
 * gives, then hands it to BlogUpdate.getBloginfo. getFc2 builds a fresh BSsite and reloads its
 * list on every call.
 */
using System.Collections;
using System.Collections.Generic;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// FC2ブログ（BSsite の id 0）へのサインインとブログ一覧の取得
    /// </summary>
    class Post
    {
        /// <summary>
        /// ユーザーのブログ一覧（Blog の ArrayList）を返す。取得できなければ null
        /// </summary>
        public ArrayList getBlogIds(string user, string pass)
        {
            List<Blog> Blogs = getBloginfo(user, pass);
            if (Blogs == null) return null;
            return new ArrayList(Blogs);
        }

        /// <summary>
        /// サインインして blogid のブログ（無ければ最初のブログ）のURLを返す。
        /// サインインできなければサービスのトップURLを返す
        /// </summary>
        public string login(string blogid, string pass, string user)
        {
            // If user is null or empty, blogid is used as the sign-in name instead.
            List<Blog> Blogs = getBloginfo(string.IsNullOrEmpty(user) ? blogid : user, pass);
            if (Blogs == null || Blogs.Count == 0) return getFc2().url;
            foreach (Blog blog in Blogs)
            {
                // The first blog whose blogid matches exactly wins.
                if (blog.blogid == blogid) return blog.url;
            }
            // The list cannot be empty here because of the earlier check.
            return Blogs[0].url;
        }

        private BSsite getFc2()
        {
            BSsite BSs = new BSsite();
            BSs.getList();
            return BSs.get(0);
        }

        private List<Blog> getBloginfo(string user, string pass)
        {
            BSsite BS = getFc2();
            BTsite site = new BTsite();
            site.bsite_id = BS.id;
            site.endpoint = BS.endpoint;
            site.api_type = BS.api_type;
            // The same name goes in as both blog id and user.
            site.blog_id = user;
            site.user = user;
            site.pass = pass;
            return new BlogUpdate().getBloginfo(site);
        }
    }
}

// 動画のブログ投稿（今すぐ、自動投稿）
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace YouTubeブログ投稿.Tests
{
    public class PostTests
    {
        /// <summary>
        /// The keyword goes into the main screen's text box first, because btnPost reads it from
        /// there when clicked.
        /// </summary>
        private static void Post(frmMain main, string keyword)
        {
            Ui.Find<TextBox>(main, "txtKeyword").Text = keyword;
            Ui.Click(main, "btnPost");
        }

        [Fact]
        public void PostPutsAnUnusedVideoOnEveryEnabledBlog()
        {
            // Web.Server is shared by all tests, so earlier posts are cleared before this test
            // counts its own.
            WebStub.StubServer server = Web.Fresh();
            Ui.Run(main =>
            {
                Ui.AddSite(0, "neko", "http://neko.blog.fc2.com/", "http://blog.fc2.com/xmlrpc.php", "1", "nekopass");
                Ui.AddSite(50, "inu", "http://blog.livedoor.jp/inu/", "http://cms.blog.livedoor.com/atom", "2", "inupass");
                Ui.AddSite(0, "koneko", "http://koneko.blog.fc2.com/", "http://blog.fc2.com/xmlrpc.php", "1", "nekopass");
                // After StatusUp(2) the test expects only the first two accounts to receive posts.
                // The third account, koneko, gets none.
                new BTsiteList().StatusUp(2);
                new TitleConf { Title1 = "【話題】", Title2 = "", Title3 = "" }.write();
                new FreeConf { Free1 = "ぜひご覧ください", Free2 = "", Free3 = "" }.write();
                new Conf { Rakuten_DeveloperId = "rakuten-dev-01", Rakuten_AfriId = "aff-01", Disp_Price = "1" }.write();
                new AdConf { Title1 = "猫グッズの店", Title2 = "", Title3 = "", Url = "http://shop.example/", Msg = "送料無料" }.write();
                new Memo { NewsLinkTitle = "猫ニュース", NewsLinkUrl = "http://news.example/neko" }.write();
                // One URL is already recorded as used before the first post.
                new UseYouTubeList().Add(new UseYouTube { url = "http://old.example/v", usedate = "20200101" });

                Post(main, "");
                Assert.Equal("キーワードを入力してください", Ui.Messages.Last());
                // An empty keyword is refused before any request reaches the stub server.
                Assert.Empty(server.Posts);

                Post(main, "猫");
                // One post per enabled account, in the order the accounts were added.
                Assert.Equal(new[] { "http://neko.blog.fc2.com/", "http://blog.livedoor.jp/inu/" }, server.Posts.Select(p => p.BlogUrl));
                Assert.All(server.Posts, p => Assert.Equal("【話題】猫のダンス", p.Title));
                // The second post's body is expected to combine the video, the free text, the
                // Rakuten item and affiliate link, the ad and the news link set above.
                string body = server.Posts[1].Description;
                foreach (string part in new[] { "http://www.youtube.com/v/nekoDance01?f=videos", "音楽に合わせて踊る猫", "ぜひご覧ください",
                                                "猫砂 10L", "1,280円", "http://hb.afl.rakuten.co.jp/hgc/aff-01/", "http://shop.example/", "猫グッズの店", "送料無料", "http://news.example/neko" })
                    Assert.Contains(part, body);
                Assert.Contains("【neko】[ブログ投稿] 成功しました。", Ui.Find<TextBox>(main, "txtResult").Text);

                // The first video is now recorded as used, so a second run picks another one. It
                // posts again to both accounts, which makes 4 posts in all.
                Post(main, "猫");
                Assert.Equal("【話題】眠る子猫", server.Posts.Last().Title);
                Assert.Equal(4, server.Posts.Count);

                XElement used = XElement.Load(Ui.DataDir + "\\conf\\UseYouTube.xml");
                // The used-video file is expected to hold exactly the two videos posted by this
                // test, in posting order.
                Assert.Equal(new[] { "http://www.youtube.com/v/nekoDance01?f=videos", "http://www.youtube.com/v/nekoSleep02?f=videos" },
                             used.Elements("UseYouTube").Select(u => (string)u.Element("url")));
            });
        }

        [Fact]
        public void AutoPostRunsEveryConfiguredMinutesUntilStopped()
        {
            WebStub.StubServer server = Web.Fresh();
            Ui.Run(main =>
            {
                Ui.AddSite(0, "neko", "http://neko.blog.fc2.com/", "http://blog.fc2.com/xmlrpc.php", "1", "nekopass");
                // tmrAuto is a private field, so it is read by reflection to check its Interval
                // and Enabled state.
                Timer timer = (Timer)typeof(frmMain).GetField("tmrAuto", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                Button auto = Ui.Find<Button>(main, "btnAuto");
                Ui.Find<TextBox>(main, "txtKeyword").Text = "犬";

                Ui.Click(main, "btnAuto");
                // With no AutoConf saved, starting auto-post uses 3 minutes (180000 ms). The
                // second click then stops the timer.
                Assert.Equal(3 * 60000, timer.Interval);
                Ui.Click(main, "btnAuto");
                Assert.False(timer.Enabled);

                new AutoConf { Time = "1" }.write();
                Ui.Click(main, "btnAuto");
                Assert.True(timer.Enabled);
                // AutoConf Time "1" gives 1 × 60000 = 60000 ms.
                Assert.Equal(60000, timer.Interval);
                Assert.Equal("自動投稿停止", auto.Text);
                // The private tick handler is called directly instead of waiting a minute. It
                // posts once under the keyword 犬.
                typeof(frmMain).GetMethod("tmrAuto_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { timer, System.EventArgs.Empty });
                Assert.Equal("犬の散歩", server.Posts.Single().Title);
                Ui.Click(main, "btnAuto");
                Assert.False(timer.Enabled);
                Assert.Equal("自動投稿開始", auto.Text);
            });
        }
    }
}

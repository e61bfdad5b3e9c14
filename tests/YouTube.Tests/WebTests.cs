// 通信する仕事：Webスタンドインを相手に、プログラム自身のコードで
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace YouTubeブログ投稿.Tests
{
    /// <summary>
    /// Drives the application's own forms and classes against the server that Web.Fresh returns,
    /// covering blog registration, connection tests, posting, pings, and video, shop and Yahoo
    /// searches. Every test begins with Web.Fresh, and all but the video test then work inside
    /// Ui.Run, opening forms through menu items with Ui.Menu and reading results from grid cells,
    /// from the last entry of Ui.Messages and from stored lists such as BTsiteList. Register is the
    /// shared path for filling in and submitting the blog registration dialog. The server's Posts
    /// and Pings lists show which requests reached it, and one test wraps its calls in
    /// Web.OneConnection to check that every reply is closed.
    /// </summary>
    public class WebTests
    {
        /// <summary>ブログ一覧の新規登録からサービスを選び、ブログ情報を取得して登録する</summary>
        private static void Register(frmBsiteList list, string service, string user, string pass, string endpoint, System.Action<C1FlexGrid> fetched)
        {
            // The first action clicks btnNew on the list to open the frmBsiteReg dialog, and the
            // second fills in that dialog.
            Ui.Modal<frmBsiteReg>(() => Ui.Click(list, "btnNew"), reg =>
            {
                ComboBox cbo = Ui.Find<ComboBox>(reg, "cboBSsite");
                // The service is matched by the display text of the combo items; an unknown name
                // makes IndexOf return -1, which leaves no service selected.
                cbo.SelectedIndex = cbo.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(service);
                if (endpoint != null) Ui.Find<TextBox>(reg, "txtEndPoint").Text = endpoint;
                Ui.Find<TextBox>(reg, "txtUser").Text = user;
                Ui.Find<TextBox>(reg, "txtPass").Text = pass;
                // The fetched callback runs after btnGetInfo and before btnSiteReg, so it sees the
                // rows the service returned before they are registered.
                Ui.Click(reg, "btnGetInfo");
                fetched(Ui.Find<C1FlexGrid>(reg, "grdBlog"));
                Ui.Click(reg, "btnSiteReg");
            });
        }

        [Fact]
        public void RegisterFetchesTheBlogsOfAnXmlRpcAccountAndRefusesAWrongPassword()
        {
            Web.Fresh();
            Ui.Run(main => Ui.Menu<frmBsiteList>(main, "mnuBsiteList", list =>
            {
                // With the wrong password no row is fetched, an error message is shown, and
                // nothing is stored, so Read returns null rather than an empty list.
                Register(list, "FC2 BLOG", "neko", "wrong", null, grid => Assert.Null(grid.GetData(1, 0)));
                Assert.Contains("登録情報が取得できませんでした。", Ui.Messages.Last());
                Assert.Null(new BTsiteList().Read());

                // The right password yields two blogs: column 0 of row 1 holds the first account
                // id and column 1 of row 2 the second blog's title.
                Register(list, "FC2 BLOG", "neko", "nekopass", null, grid =>
                {
                    Assert.Equal("neko", grid.GetData(1, 0));
                    Assert.Equal("子猫日記", grid.GetData(2, 1));
                });
                Assert.Equal("登録しました", Ui.Messages.Last());
                List<BTsite> sites = new BTsiteList().Read();
                // Both fetched blogs are stored in grid order, sharing one endpoint but with their
                // own blog_id values.
                Assert.Equal(new[] { "http://neko.blog.fc2.com/", "http://koneko.blog.fc2.com/" }, sites.Select(s => s.url));
                Assert.Equal("http://blog.fc2.com/xmlrpc.php", sites[0].endpoint);
                Assert.Equal("koneko", sites[1].blog_id);

                // The password holds & and <, and the returned blog id tama&mike holds &, so XML
                // escaping must round-trip in both directions; the new site is appended as index
                // 2.
                Register(list, "FC2 BLOG", "tama", "ta&ma<3", null, grid => Assert.Equal("tama&mike", grid.GetData(1, 0)));
                Assert.Equal("http://tama.blog.fc2.com/", new BTsiteList().get(2).url);
            }));
        }

        [Fact]
        public void RegisterReadsAFeedBlogAndAnMtBlogWithItsTypedEndpoint()
        {
            Web.Fresh();
            Ui.Run(main => Ui.Menu<frmBsiteList>(main, "mnuBsiteList", list =>
            {
                // Livedoor gets its endpoint from the form, while MT has no default and needs the
                // typed endpoint.
                Register(list, "ライブドアブログ", "inu", "inupass", null, grid => Assert.Equal("犬ブログ", grid.GetData(1, 1)));
                Register(list, "ＭＴ", "tori", "toripass", "http://mt.example.jp/mt-xmlrpc.cgi", grid => Assert.Equal("鳥ブログ", grid.GetData(1, 1)));
                List<BTsite> sites = new BTsiteList().Read();
                Assert.Equal("http://blog.livedoor.jp/inu/", sites[0].url);
                Assert.Equal("inu", sites[0].blog_id);
                // api_type is kept as a string; "2" marks the Atom-style service here and "1" the
                // XML-RPC ones, as the posting test also uses them.
                Assert.Equal("2", sites[0].api_type);
                Assert.Equal("http://mt.example.jp/mt-xmlrpc.cgi", sites[1].endpoint);
                Assert.Equal("1", sites[1].blog_id);
            }));
        }

        [Fact]
        public void ConnectionTestReportsTheServiceAnswer()
        {
            Web.Fresh();
            Ui.Run(main =>
            {
                // The three sites differ in password only (good, bad, one with & and <), and they
                // appear in grid rows 1 to 3 in the order they were added.
                Ui.AddSite(0, "neko", "", "", "1", "nekopass");
                Ui.AddSite(0, "neko", "", "", "1", "bad");
                Ui.AddSite(0, "tama", "", "", "1", "ta&ma<3");
                Ui.Menu<frmBsiteList>(main, "mnuBsiteList", list =>
                {
                    C1FlexGrid grid = Ui.Find<C1FlexGrid>(list, "grdBsite");
                    grid.Row = 1;
                    Ui.Click(list, "btnTest");
                    Assert.Equal("[接続テスト] 成功しました。", Ui.Messages.Last());
                    grid.Row = 2;
                    Ui.Click(list, "btnTest");
                    // StartsWith is used because the failure message carries more text after its
                    // fixed prefix.
                    Assert.StartsWith("[接続テスト] 失敗しました。", Ui.Messages.Last());
                    grid.Row = 3;
                    Ui.Click(list, "btnTest");
                    Assert.Equal("[接続テスト] 成功しました。", Ui.Messages.Last());
                });
            });
        }

        [Fact]
        public void ExecPostsOverXmlRpcAndAtomAndAWrongAtomPasswordIsRefused()
        {
            WebStub.StubServer server = Web.Fresh();
            Ui.Run(main =>
            {
                // The two inu sites differ only in password, so the third exec checks that Atom
                // refuses a wrong password.
                Ui.AddSite(0, "neko", "http://neko.blog.fc2.com/", "http://blog.fc2.com/xmlrpc.php", "1", "nekopass");
                Ui.AddSite(50, "inu", "http://blog.livedoor.jp/inu/", "http://cms.blog.livedoor.com/atom", "2", "inupass");
                Ui.AddSite(50, "inu", "http://blog.livedoor.jp/inu/", "http://cms.blog.livedoor.com/atom", "2", "bad");
                BlogUpdate update = new BlogUpdate { update_blog_title = "<猫> & 犬", update_blog_message = "<p>本文</p>", update_blog_publish = 1 };
                Assert.Equal("[ブログ投稿] 成功しました。", update.exec(new BTsiteList().get(0)));
                // A successful Atom post returns an empty string, unlike the XML-RPC success
                // message.
                Assert.Equal("", update.exec(new BTsiteList().get(1)));
                // This result is not asserted; its effect shows as a missing post and an empty
                // senddate below.
                update.exec(new BTsiteList().get(2));
                // A BTsite that is built here and never stored still posts, with the escaped
                // characters in blog_id and pass.
                Assert.Equal("[ブログ投稿] 成功しました。", update.exec(new BTsite { id = 3, blog_id = "tama&mike", user = "tama", pass = "ta&ma<3",
                                                                              endpoint = "http://blog.fc2.com/xmlrpc.php", api_type = "1" }));

                // Exactly three posts arrived, one per successful exec and none for the refused
                // password.
                Assert.Equal(new[] { "http://neko.blog.fc2.com/", "http://blog.livedoor.jp/inu/", "http://tama.blog.fc2.com/" }, server.Posts.Select(p => p.BlogUrl));
                Assert.All(server.Posts, p => Assert.Equal("<猫> & 犬", p.Title));
                Assert.All(server.Posts, p => Assert.Equal("<p>本文</p>", p.Description));
                // senddate is filled only after a successful post, so the refused site keeps an
                // empty value.
                Assert.NotEqual("", new BTsiteList().get(0).senddate);
                Assert.NotEqual("", new BTsiteList().get(1).senddate);
                Assert.Equal("", new BTsiteList().get(2).senddate);
            });
        }

        [Fact]
        public void PingIsSentForEachTickedAccountToEachServer()
        {
            WebStub.StubServer server = Web.Fresh();
            Ui.Run(main =>
            {
                // Rows 1 to 4 hold these sites with URLs, and row 5 holds the site with an empty
                // URL.
                foreach (string name in new[] { "neko", "koneko", "inu", "猫&犬" })
                    Ui.AddSite(0, name, "http://" + name + ".example/", "", "1", "");
                Ui.AddSite(0, "nourl", "", "", "1", "");
                new PingConfList().Add(new PingConf { PngUrl = "http://ping.example/rpc" });
                new PingConfList().Add(new PingConf { PngUrl = "http://blogsearch.google.example/ping/RPC2" });
                Ui.Menu<frmBsiteList>(main, "mnuBsiteList", list =>
                {
                    C1FlexGrid grid = Ui.Find<C1FlexGrid>(list, "grdBsite");
                    // Ticking rows 1, 3, 4 and 5 selects neko, inu, 猫&犬 and nourl and skips
                    // koneko.
                    grid.SetData(1, 0, true);
                    grid.SetData(3, 0, true);
                    grid.SetData(4, 0, true);
                    grid.SetData(5, 0, true);
                    Ui.Modal<frmPingSend>(() => Ui.Click(list, "btnPing"), ping =>
                    {
                        Ui.Click(ping, "btnPing");
                        // URL の無いブログにはサーバーが flerror 1 を返す
                        string log = Ui.Find<TextBox>(ping, "txtMsg").Text;
                        // Four ticked sites and two servers give 8 lines: 6 succeed and the 2 for
                        // nourl fail.
                        Assert.Equal(6, log.Split('\n').Count(l => l.EndsWith("Ping送信成功")));
                        Assert.Equal(2, log.Split('\n').Count(l => l.EndsWith("Ping送信失敗！！")));
                    });
                    Assert.Equal("Ping送信終了", Ui.Messages.Last());
                });
                Assert.Equal(8, server.Pings.Count);
                // Each account is sent to both servers before the next account, which is why names
                // come in pairs.
                Assert.Equal(new[] { "neko", "neko", "inu", "inu", "猫&犬", "猫&犬", "nourl", "nourl" }, server.Pings.Select(p => p.Name));
                Assert.Equal(4, server.Pings.Count(p => p.Server == "http://ping.example/rpc"));
                // pingdate is set for ticked neko and stays empty for unticked koneko.
                Assert.NotEqual("", new BTsiteList().get(0).pingdate);
                Assert.Equal("", new BTsiteList().get(1).pingdate);
            });
        }

        [Fact]
        public void EveryReplyIsClosedSoOneConnectionCarriesEveryRequest()
        {
            WebStub.StubServer server = Web.Fresh();
            Ui.Run(main =>
            {
                Ui.AddSite(0, "neko", "http://neko.blog.fc2.com/", "http://blog.fc2.com/xmlrpc.php", "1", "nekopass");
                Ui.AddSite(50, "inu", "http://blog.livedoor.jp/inu/", "http://cms.blog.livedoor.com/atom", "2", "inupass");
                new PingConfList().Add(new PingConf { PngUrl = "http://ping.example/rpc" });
                // The Yahoo app id is written so that the StartForm searches below can run.
                new Conf { Yahoo_AppId = "yahoo-app-01" }.write();
                // 閉じ忘れた応答があると、同じ接続先への3回目の要求が待たされて失敗する
                Web.OneConnection(() =>
                {
                    BlogUpdate update = new BlogUpdate { update_blog_title = "猫", update_blog_message = "本文" };
                    // Each round makes one connection test, one blog info fetch and two posts
                    // (XML-RPC, then Atom), so any reply left open would show up by the third
                    // round.
                    for (int i = 0; i < 3; i++)
                    {
                        update.test(new BTsiteList().get(0));
                        Assert.Equal("[接続テスト] 成功しました。", Ui.Messages.Last());
                        // getBloginfo gives neko's two blogs, the same ones the registration
                        // dialog lists.
                        Assert.Equal(2, update.getBloginfo(new BTsiteList().get(0)).Count);
                        Assert.Equal("[ブログ投稿] 成功しました。", update.exec(new BTsiteList().get(0)));
                        update.exec(new BTsiteList().get(1));
                    }
                    Ui.Menu<frmBsiteList>(main, "mnuBsiteList", list =>
                    {
                        // Only row 1 is ticked, so each of the three ping clicks sends one ping to
                        // the single configured server.
                        Ui.Find<C1FlexGrid>(list, "grdBsite").SetData(1, 0, true);
                        Ui.Modal<frmPingSend>(() => Ui.Click(list, "btnPing"), ping =>
                        {
                            for (int i = 0; i < 3; i++) Ui.Click(ping, "btnPing");
                        });
                    });
                    Ui.Menu<StartForm>(main, "mnuStartForm", f =>
                    {
                        Ui.Find<TextBox>(f, "txt_ad_serch").Text = "猫";
                        // The private KeyDown handler is called through reflection with an Enter
                        // key, since no real key press happens in the test.
                        for (int i = 0; i < 3; i++)
                            typeof(StartForm).GetMethod("txt_ad_serch_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                .Invoke(f, new object[] { f, new KeyEventArgs(Keys.Enter) });
                    });
                });
                // Three rounds of two posts give 6, and three clicks of one site to one server
                // give 3 pings.
                Assert.Equal(6, server.Posts.Count);
                Assert.Equal(3, server.Pings.Count);
            });
        }

        [Fact]
        public void FindGivesTheVideosOfTheKeyword()
        {
            Web.Fresh();
            YouTube youTube = new YouTube();
            youTube.find("猫");
            // getList returns the list that later find calls append to, so after the second search
            // the same videos reference holds 4 items with the dog video last.
            List<YouTube> videos = youTube.getList();
            Assert.Equal(new[] { "猫のダンス", "眠る子猫", "ジャンプする猫" }, videos.Select(v => v.Title));
            Assert.Equal("http://www.youtube.com/v/nekoDance01?f=videos", videos[0].Url);
            Assert.Equal("音楽に合わせて踊る猫", videos[0].Description);
            youTube.find("犬");
            Assert.Equal("犬の散歩", videos.Last().Title);
            Assert.Equal(4, videos.Count);
        }

        [Fact]
        public void StartFormSearchesYahooAndShowsTheBlogOfTheAccount()
        {
            Web.Fresh();
            Ui.Run(main =>
            {
                Conf conf = new Conf { Yahoo_AppId = "yahoo-app-01" };
                conf.write();
                Ui.Menu<StartForm>(main, "mnuStartForm", f =>
                {
                    TabControl tabs = Ui.Find<TabControl>(f, "tab_Contoroller");
                    // The search is made with tab 2 selected, and tab 3 is selected later for the
                    // blog part.
                    tabs.SelectedIndex = 2;
                    TextBox search = Ui.Find<TextBox>(f, "txt_ad_serch");
                    search.Text = "猫";
                    typeof(StartForm).GetMethod("txt_ad_serch_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(f, new object[] { search, new KeyEventArgs(Keys.Enter) });
                    C1FlexGrid grid = Ui.Find<C1FlexGrid>(f, "mgrid_ad_result");
                    // The last two rows hold the two results, so row is the first result and row +
                    // 1 the second.
                    int row = grid.Rows.Count - 2;
                    Assert.Equal(true, grid.GetData(row, 0));
                    Assert.Equal("猫じゃらし セット", grid.GetData(row, 2));
                    Assert.Equal("780", grid.GetData(row, 3));
                    Assert.Equal("yapo", grid.GetData(row, 4));
                    // The image and shop link cells carry the IM! and SE! prefixes before the URL,
                    // and StartsWith allows further text after it.
                    Assert.StartsWith("IM!http://item.shopping.c.yimg.jp/i/g/y001.jpg", (string)grid.GetData(row, 5));
                    Assert.StartsWith("SE!http://store.shopping.yahoo.co.jp/shop/y001.html", (string)grid.GetData(row, 6));
                    Assert.Equal("猫用ベッド", grid.GetData(row + 1, 2));

                    tabs.SelectedIndex = 3;
                    Ui.Find<TextBox>(f, "txtInputBlogId").Text = "neko";
                    Ui.Find<TextBox>(f, "txtPassWard").Text = "nekopass";
                    // btnGetBlogIds fills cmbBlog with Blog items whose display text is the
                    // blogid.
                    Ui.Click(f, "btnGetBlogIds");
                    ComboBox cmb = Ui.Find<ComboBox>(f, "cmbBlog");
                    Assert.Equal(new[] { "neko", "koneko" }, cmb.Items.Cast<Blog>().Select(b => b.blogid));
                    Assert.Equal("koneko", cmb.GetItemText(cmb.Items[1]));
                    Ui.Click(f, "btnBlogView");
                    // Mono の WebBrowser には表示エンジンが無いので、表示先は login の答えで確かめる
                    Assert.Equal("http://neko.blog.fc2.com/", new Post().login("neko", "nekopass", ""));
                    Assert.Equal("http://blog.fc2.com/", new Post().login("neko", "bad", ""));

                    // 選択が無くなっても（取得し直した時の -1）落ちず、ブログ更新で表示するには選び直す
                    cmb.SelectedIndex = 1;
                    // -1 is the selection left after the list is fetched again, and the form must
                    // not fail on it.
                    cmb.SelectedIndex = -1;
                    Ui.Find<CheckBox>(f, "blogUpdateCheck").Checked = true;
                    // With blogUpdateCheck ticked and nothing selected, btnBlogView asks for a
                    // blog instead of showing one.
                    Ui.Click(f, "btnBlogView");
                    Assert.Equal("ブログを選択してください", Ui.Messages.Last());
                });
            });
        }

        [Fact]
        public void ShopsGiveTheirItemsAndAWrongAmazonSecretGivesNone()
        {
            Web.Fresh();
            Ui.Run(main =>
            {
                Product rakuten = new Product();
                // The Rakuten items carry the affiliate id in their tag link and the price
                // formatted with thousands separators and 円.
                rakuten.getListRakuten("rakuten-dev-01", "aff-01", "猫");
                Assert.Equal(new[] { "猫砂 10L", "キャットタワー" }, rakuten.getList().Select(p => p.Pnm));
                Assert.Contains("http://hb.afl.rakuten.co.jp/hgc/aff-01/", rakuten.getList()[0].Tag);
                Assert.Equal("12,800円", rakuten.getList()[1].Price);

                Product amazon = new Product();
                // Amazon requests are signed with the secret; a wrong secret gives an empty list,
                // not an exception.
                amazon.getListAmazon("tag-22", "nekosecret", "AKIDNEKO01", "猫");
                Assert.Equal("猫の写真集", amazon.getList().Single().Pnm);
                Assert.Contains("http://www.amazon.co.jp/dp/B00NEKO001?tag=tag-22", amazon.getList()[0].Tag);
                Assert.Equal("￥ 1,800", amazon.getList()[0].Price);
                Product wrong = new Product();
                wrong.getListAmazon("tag-22", "other", "AKIDNEKO01", "猫");
                Assert.Empty(wrong.getList());

                Product dennou = new Product();
                // The dennou tag holds HTML-escaped &amp; between its query values.
                dennou.getListDennou_nise("shop@example.jp", "d064hid", "猫", "1");
                Assert.Equal("猫型クッション", dennou.getList().Single().Pnm);
                Assert.Equal("1500円", dennou.getList()[0].Price);
                Assert.Contains("pid=5001&amp;hid=d064hid", dennou.getList()[0].Tag);

                Product infotop = new Product();
                // The Infotop link is built from the given aid and the item id in the response.
                infotop.getListInfotop("aid-01", "猫");
                Assert.Equal("猫の飼い方マニュアル", infotop.getList().Single().Pnm);
                Assert.Equal("4980円", infotop.getList()[0].Price);
                Assert.Equal("http://www.infotop.jp/click.php?aid=aid-01&iid=77001", infotop.getList()[0].TagLink);
            });
        }
    }
}

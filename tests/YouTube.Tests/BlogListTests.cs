// ブログ一覧とPing送信先の画面
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace YouTubeブログ投稿.Tests
{
    /// <summary>
    /// Each test starts from the fresh data folder that Ui.Run makes, so the accounts it adds are
    /// the only ones in the list. Row 0 of the grid is the header, and each account fills one row
    /// after it.
    /// </summary>
    public class BlogListTests
    {
        /// <summary>FC2型のブログを登録する（ID は 0 から順に）</summary>
        private static void AddSite(string title)
        {
            // The URL is built from the title, so each account added by this helper has its own
            // address. The endpoint and API type are the same for all of them.
            Ui.AddSite(0, title, "http://" + title + ".example/", "http://blog.fc2.com/xmlrpc.php", "1", "pw");
        }

        private static void Open(frmMain main, System.Action<frmBsiteList, C1FlexGrid> act)
        {
            // The body runs while frmBsiteList is shown modally. It gets the form and its grid
            // together, so the tests can click buttons and check rows in one place.
            Ui.Menu<frmBsiteList>(main, "mnuBsiteList", f => act(f, Ui.Find<C1FlexGrid>(f, "grdBsite")));
        }

        [Fact]
        public void ListShowsEveryAccountAndEditChangesOneInPlace()
        {
            Ui.Run(main =>
            {
                AddSite("alpha");
                AddSite("beta");
                Open(main, (f, grid) =>
                {
                    // Three rows means the header plus the two accounts. Row 2 is beta, the second
                    // account added.
                    Assert.Equal(3, grid.Rows.Count);
                    Assert.Equal("beta", grid.GetData(2, 2));
                    Assert.Equal("有効", grid.GetData(2, 4));
                    // Column 0 holds the check box, and a new list shows it unticked for every
                    // account.
                    Assert.Equal(false, grid.GetData(1, 0));

                    // No row is selected yet, so editing is refused and only a message is shown.
                    // That message is answered by Ui.AnswerMessageBoxes.
                    Ui.Click(f, "btnEdit");
                    Assert.Equal("ブログを選択してください", Ui.Messages.Last());

                    grid.Row = 2;
                    Ui.Modal<frmBsiteReg>(() => Ui.Click(f, "btnEdit"), reg =>
                    {
                        Assert.Equal("beta", Ui.Find<TextBox>(reg, "txtUser").Text);
                        Ui.Find<TextBox>(reg, "txtUser").Text = "beta2";
                        Ui.Find<TextBox>(reg, "txtPass").Text = "newpw";
                        // The tab-separated detail row gives the user, the title and the URL. Its
                        // title "ベータ" is what the saved account is expected to carry afterwards.
                        new Fgrid(Ui.Find<C1FlexGrid>(reg, "grdBlog")).AddDetail("beta2\tベータ\thttp://beta2.example/\t");
                        Ui.Click(reg, "btnSiteReg");
                    });
                    // The row count is still 3 after the edit, so the account was replaced in
                    // place and not added as a new row.
                    Assert.Equal(3, grid.Rows.Count);
                });
                // get(1) fetches the second account added, beta. Its user and password now come
                // from the dialog, and its status is expected to stay 1.
                BTsite edited = new BTsiteList().get(1);
                Assert.Equal("beta2", edited.user);
                Assert.Equal("newpw", edited.pass);
                Assert.Equal("ベータ", edited.title);
                Assert.Equal(1, edited.status);
                BTsiteList store = new BTsiteList();
                store.Read();
                // Two stored records confirm that the edit overwrote beta and did not append a
                // third account.
                Assert.Equal(2, store.Read().Count);
            });
        }

        [Fact]
        public void DeleteStatusAndMemoChangeTheSelectedAccount()
        {
            Ui.Run(main =>
            {
                AddSite("alpha");
                AddSite("beta");
                AddSite("gamma");
                Open(main, (f, grid) =>
                {
                    // Row 1 is alpha, the account with id 0. After its status is toggled,
                    // ReadStatusOk is expected to return only ids 1 and 2.
                    grid.Row = 1;
                    Ui.Click(f, "btnStatus");
                    Assert.Equal("無効", grid.GetData(1, 4));
                    BTsiteList store = new BTsiteList();
                    store.ReadStatusOk();
                    Assert.Equal(new[] { 1, 2 }, store.ReadStatusOk().Select(s => s.id));

                    grid.Row = 2;
                    Ui.Modal<frmUpMemo>(() => Ui.Click(f, "btnMemo"), memo =>
                    {
                        Ui.Find<TextBox>(memo, "txtMemo").Text = "毎日更新";
                        Ui.Click(memo, "btnUpdate");
                    });
                    // The memo written in frmUpMemo for row 2 is saved on account id 1 (beta).
                    Assert.Equal("毎日更新", new BTsiteList().get(1).memo);

                    grid.Row = 3;
                    // Answering No to the delete confirmation must leave all three stored accounts
                    // in place.
                    Ui.Answers.Enqueue(DialogResult.No);
                    Ui.Click(f, "btnDelete");
                    Assert.Equal(3, new BTsiteList().Read().Count);
                    grid.Row = 3;
                    Ui.Answers.Enqueue(DialogResult.Yes);
                    Ui.Click(f, "btnDelete");
                    // Subtracting the header row leaves 2 account rows after the confirmed delete.
                    Assert.Equal(2, grid.Rows.Count - 1);
                });
                // Only ids 0 and 1 remain, so gamma, the account in row 3, was the one deleted.
                Assert.Equal(new[] { 0, 1 }, new BTsiteList().Read().Select(s => s.id));
            });
        }

        [Fact]
        public void PingHandsTheTickedAccountsToThePingScreen()
        {
            Ui.Run(main =>
            {
                AddSite("alpha");
                AddSite("beta");
                AddSite("gamma");
                Open(main, (f, grid) =>
                {
                    // With no box ticked, the ping screen is not opened and a message asks for a
                    // selection.
                    Ui.Click(f, "btnPing");
                    Assert.Equal("Ping送信するブログにチェックしてください", Ui.Messages.Last());
                    grid.SetData(1, 0, true);
                    grid.SetData(3, 0, true);
                    Ui.Modal<frmPingSend>(() => Ui.Click(f, "btnPing"), ping => { });
                    // Rows 1 and 3 (alpha and gamma) were ticked, so selList holds their ids as
                    // the strings "0" and "2", in grid order.
                    Assert.Equal(new object[] { "0", "2" }, frmBsiteList.selList.ToArray());
                });
                // init が残す空行のチェック欄は未選択として数える
                C1FlexGrid blank = new C1FlexGrid();
                Fgrid fgrid = new Fgrid(blank);
                fgrid.init("選択:cc:40\tID:lc:40");
                // The check column is set to bool so that SetData stores a real true in it, as the
                // list screen's check column does.
                blank.Cols[0].DataType = typeof(bool);
                blank.SetData(1, 0, true);
                blank.SetData(1, 1, "7");
                // init leaves more rows than the single one filled here, so getChkboxOnData must
                // skip the unticked ones and return only "7".
                Assert.True(blank.Rows.Count > 2);
                Assert.Equal(new object[] { "7" }, fgrid.getChkboxOnData(0, 1).ToArray());
            });
        }

        [Fact]
        public void PingServersAreAddedEditedInPlaceAndDeleted()
        {
            Ui.Run(main =>
            {
                Ui.Menu<frmPingConf>(main, "mnuPingConf", f =>
                {
                    C1FlexGrid grid = Ui.Find<C1FlexGrid>(f, "grdPing");
                    // Each URL is registered through its own frmPingEnt dialog, giving data rows 1
                    // and 2 in this order.
                    foreach (string url in new[] { "http://ping.example/rpc", "http://rpc.example/ping" })
                    {
                        Ui.Modal<frmPingEnt>(() => Ui.Click(f, "btnAdd"), ent =>
                        {
                            Ui.Find<TextBox>(ent, "txtUrl").Text = url;
                            Ui.Click(ent, "btnReg");
                        });
                    }
                    grid.Row = 1;
                    Ui.Modal<frmPingEnt>(() => Ui.Click(f, "btnEdit"), ent =>
                    {
                        // Edit opens the dialog already filled with the selected row's URL.
                        Assert.Equal("http://ping.example/rpc", Ui.Find<TextBox>(ent, "txtUrl").Text);
                        Ui.Find<TextBox>(ent, "txtUrl").Text = "http://ping.example/RPC2";
                        Ui.Click(ent, "btnReg");
                    });
                    // Still 3 rows after the edit, so the change replaced row 1 in place.
                    Assert.Equal(3, grid.Rows.Count);
                    Assert.Equal("http://ping.example/RPC2", grid.GetData(1, 1));
                    grid.Row = 2;
                    Ui.Click(f, "btnDelete");
                    Assert.Equal(2, grid.Rows.Count);
                });
                // After the second server is deleted, the stored ping list holds only the edited
                // URL.
                Assert.Equal(new[] { "http://ping.example/RPC2" }, new PingConfList().Read().Select(p => p.PngUrl));
            });
        }
    }
}

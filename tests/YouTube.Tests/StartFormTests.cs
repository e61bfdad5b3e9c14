// ID設定・商品検索画面：IDの保存と登録（本文と変数）
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace YouTubeブログ投稿.Tests
{
    /// <summary>
    /// Both tests open StartForm from the main menu and check what its buttons store once the form
    /// is closed.
    /// </summary>
    public class StartFormTests
    {
        [Fact]
        public void NextSavesIdsThatTheFormShowsAgain()
        {
            Ui.Run(main =>
            {
                Ui.Menu<StartForm>(main, "mnuStartForm", f =>
                {
                    // The ID fields are filled after selecting tab index 1, and nextButton saves
                    // them.
                    Ui.Find<TabControl>(f, "tab_Contoroller").SelectedIndex = 1;
                    // The spaces around the value are trimmed before saving, so Conf reads back
                    // "dev123".
                    Ui.Find<TextBox>(f, "txt_devel_id").Text = " dev123 ";
                    Ui.Find<TextBox>(f, "txt_yahoo_appid").Text = "yahoo-app";
                    // A ticked price check box is stored as Disp_Price "1".
                    Ui.Find<CheckBox>(f, "chk_disp_price").Checked = true;
                    Ui.Click(f, "nextButton");
                    Assert.Equal("登録しました", Ui.Messages.Last());
                });
                Conf conf = new Conf();
                conf.read();
                Assert.Equal("dev123", conf.Rakuten_DeveloperId);
                Assert.Equal("yahoo-app", conf.Yahoo_AppId);
                Assert.Equal("1", conf.Disp_Price);
            });
        }

        [Fact]
        public void RegistStoresBodyAndVariablesForTheForm()
        {
            Ui.Run(main =>
            {
                string ip = null;
                Ui.Menu<StartForm>(main, "mnuStartForm", f =>
                {
                    Ui.Find<TextBox>(f, "txtRegistBody").Text = "本文です";
                    Ui.Find<TextBox>(f, "variable_ad_id").Text = "rakuten01";
                    Ui.Find<ListBox>(f, "listBox1").SelectedIndex = 0;
                    Ui.Find<ListBox>(f, "listBox2").SelectedIndex = 1;
                    Ui.Find<ListBox>(f, "listBox3").SelectedIndex = 2;
                    ComboBox cmb = Ui.Find<ComboBox>(f, "cmbBlog");
                    // The blog item is added by the test itself, so the blog ID and URL variables
                    // come only from this Blog.
                    cmb.Items.Add(new Blog { blogid = "b1", url = "http://example.fc2.com/", blogName = "例" });
                    cmb.SelectedIndex = 0;
                    Ui.Click(f, "registButton");
                    // The IP address is the key under which FormSetting stores this form's data.
                    // The same key is used after the form has closed.
                    ip = new StartFormFuncs(f).RsIPAddress;
                    VariableSetList first = FormSetting.GetInstance().GetData(ip, "StartForm").Variables;
                    Assert.Equal("b1", first.Single(v => v.Name == "BLOGID").Value);
                    Assert.Equal("http://example.fc2.com/", first.Single(v => v.Name == "BLOGURL").Value);

                    // 選択の無いアドレスとブログは空で登録する
                    Ui.Find<ListBox>(f, "listBox3").SelectedIndex = -1;
                    cmb.SelectedIndex = -1;
                    Ui.Click(f, "registButton");
                });
                FormData data = FormSetting.GetInstance().GetData(ip, "StartForm");
                Setting body = data.GetSettings().First();
                Assert.Equal("本", body.iDo);
                Assert.Equal("本文です", body.sType);
                VariableSetList vars = data.Variables;
                Assert.Equal("rakuten01", vars.Single(v => v.Name == "RAKUTENID").Value);
                // listBox2 had index 1 selected, which is stored as "選択2-2".
                Assert.Equal("選択2-2", vars.Single(v => v.Name == "DATA2").Value);
                Assert.Equal("", vars.Single(v => v.Name == "DATA3").Value);
                Assert.Equal("", vars.Single(v => v.Name == "BLOGURL").Value);
            });
        }
    }
}

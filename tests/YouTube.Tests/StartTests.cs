// 起動（使用期限チェック、データフォルダ）と設定画面の保存・再表示
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace YouTubeブログ投稿.Tests
{
    /// <summary>
    /// Each test starts the main screen on a fresh data folder, opens screens from the menu and
    /// checks what is saved and shown again.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartPassesTrialMakesFoldersAndOpensEveryScreen()
        {
            Ui.Run(main =>
            {
                // The main screen is visible only if startup went past the trial check.
                Assert.True(main.Visible);
                // Startup creates the conf and tmp folders inside the new data folder.
                Assert.True(Directory.Exists(Ui.DataDir + "\\conf"));
                Assert.True(Directory.Exists(Ui.DataDir + "\\tmp"));
                Assert.Equal(240, cConst.BACKCOLOR_FORM1);

                // Each menu item must open its screen modally, and Ui.Modal must see it close and
                // be disposed.
                Ui.Menu<frmBsiteList>(main, "mnuBsiteList", f => { });
                Ui.Menu<frmPingConf>(main, "mnuPingConf", f => { });
                Ui.Menu<frmConfAff>(main, "mnuConfAff", f => { });
                Ui.Menu<frmConfTitle>(main, "mnuConfTitle", f => { });
                Ui.Menu<frmConfFree>(main, "mnuConfFree", f => { });
                Ui.Menu<frmConfContribution>(main, "mnuConfContribution", f => { });
                Ui.Menu<StartForm>(main, "mnuStartForm", f => { });
                // No message box came up during startup or while opening any of the screens.
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void TitlePatternsAreRefusedWhenEmptyThenSavedAndShownAgain()
        {
            Ui.Run(main =>
            {
                Ui.Menu<frmConfTitle>(main, "mnuConfTitle", f =>
                {
                    // With every title field empty, saving is refused and the form stays open.
                    Ui.Click(f, "btnReg");
                    Assert.Equal("タイトルを入力してください", Ui.Messages[0]);
                    Assert.True(f.Visible);
                    // Filling only the second title field is enough to save.
                    Ui.Find<TextBox>(f, "txtTitle2").Text = "【話題】";
                    Ui.Click(f, "btnReg");
                });
                Ui.Menu<frmConfTitle>(main, "mnuConfTitle", f =>
                    Assert.Equal("【話題】", Ui.Find<TextBox>(f, "txtTitle2").Text));
                TitleConf titleConf = new TitleConf();
                titleConf.read();
                // With only Title2 filled, TitleConf.Title reads back as "【話題】".
                Assert.Equal("【話題】", titleConf.Title);
            });
        }

        [Fact]
        public void FreeTextWithEmphasisIsSavedAndShownAgain()
        {
            Ui.Run(main =>
            {
                Ui.Menu<frmConfFree>(main, "mnuConfFree", f =>
                {
                    TextBox txt = Ui.Find<TextBox>(f, "txtMsg1");
                    txt.Text = "おすすめ";
                    // The whole text is selected so the emphasis button wraps all of it in strong
                    // tags.
                    txt.SelectAll();
                    ToolStrip bar = Ui.Find<ToolStrip>(f, "toolStrip1");
                    bar.Items["強調toolStripButton1"].PerformClick();
                    Ui.Click(f, "btnReg");
                });
                Ui.Menu<frmConfFree>(main, "mnuConfFree", f =>
                    Assert.Equal("<strong>おすすめ</strong>", Ui.Find<TextBox>(f, "txtMsg1").Text));
            });
        }

        [Fact]
        public void AffiliateNeedsItsIdThenIsSavedAndShownAgain()
        {
            Ui.Run(main =>
            {
                Ui.Menu<frmConfAff>(main, "mnuConfAff", f =>
                {
                    // A8 checked with an empty A8Mat ID is refused with a message before anything
                    // is saved.
                    Ui.Find<RadioButton>(f, "radA8").Checked = true;
                    Ui.Click(f, "btnReg");
                    Assert.Equal("A8Matを入力してください", Ui.Messages[0]);
                    Ui.Find<TextBox>(f, "txtA8mat").Text = "a8mat01";
                    Ui.Find<RadioButton>(f, "radRakuten").Checked = true;
                    Ui.Click(f, "btnReg");
                });
                Ui.Menu<frmConfAff>(main, "mnuConfAff", f =>
                {
                    Assert.True(Ui.Find<RadioButton>(f, "radA8").Checked);
                    // Both radio buttons come back checked, so these two act independently of each
                    // other.
                    Assert.True(Ui.Find<RadioButton>(f, "radRakuten").Checked);
                    Assert.Equal("a8mat01", Ui.Find<TextBox>(f, "txtA8mat").Text);
                });
            });
        }

        [Fact]
        public void AutoPostMinutesAreSavedAndShownAgain()
        {
            Ui.Run(main =>
            {
                Ui.Menu<frmConfContribution>(main, "mnuConfContribution", f =>
                {
                    NumericUpDown time = Ui.Find<NumericUpDown>(f, "txtTime");
                    time.Value = 12;
                    Ui.Click(f, "btnReg");
                });
                Ui.Menu<frmConfContribution>(main, "mnuConfContribution", f =>
                    Assert.Equal("12", Ui.Find<NumericUpDown>(f, "txtTime").Text));
            });
        }
    }
}

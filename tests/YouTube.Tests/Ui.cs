// テスト用の画面操作：UIスレッドでの実行、モーダル画面の操作、メッセージボックスの自動応答
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace YouTubeブログ投稿.Tests
{
    /// <summary>
    /// Drives the program's forms from a test. Ui.Run gives the main screen its own STA thread and
    /// data folder, Modal and Menu operate modal screens, and a polling timer answers message
    /// boxes. Messages and Answers are shared static state that Run resets. Test parallelization is
    /// disabled for the assembly, so runs do not overlap.
    /// </summary>
    static class Ui
    {
        /// <summary>閉じたメッセージボックスの本文</summary>
        public static List<string> Messages = new List<string>();
        /// <summary>次に答えるボタン（空なら Yes か OK）</summary>
        public static Queue<DialogResult> Answers = new Queue<DialogResult>();

        /// <summary>新しいデータフォルダでメイン画面を開き、UIスレッドで body を実行する</summary>
        public static void Run(Action<frmMain> body)
        {
            // A new GUID-named folder for each run means no settings or accounts carry over
            // between tests.
            string data = Path.Combine(Path.GetTempPath(), "yt-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            // This must be set before frmMain is created, so the program looks for its data in the
            // new folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            Messages.Clear();
            Answers.Clear();
            Exception error = null;
            // WinForms needs an STA thread. The form, the timers and body all run on this thread.
            Thread thread = new Thread(() =>
            {
                // Message boxes and modal dialogs block the code that opened them, so this timer
                // keeps running inside their message loops. Every 100 ms it answers any message
                // box that is showing.
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) => AnswerMessageBoxes();
                closer.Start();
                frmMain main = new frmMain();
                try
                {
                    main.Show();
                    // DoEvents lets the messages queued by Show, such as loading the form, run
                    // before body touches the form.
                    Application.DoEvents();
                    body(main);
                }
                catch (Exception ex)
                {
                    // An exception on this thread would not fail the test. It is kept and thrown
                    // again on the test thread after Join.
                    error = ex;
                }
                finally
                {
                    closer.Stop();
                    main.Close();
                    main.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A dialog that nothing closes would block forever, so after 60 seconds the test fails
            // instead.
            Assert.True(thread.Join(60000), "UI test timed out");
            if (error != null) throw new Exception(error.Message, error);
        }

        private static void AnswerMessageBoxes()
        {
            // The open forms are copied to an array first, because clicking a button closes a form
            // and changes Application.OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Mono's message box is found by its type name. Hidden forms are skipped so that a
                // box is not answered twice.
                if (form.GetType().Name != "MessageBoxForm" || !form.Visible) continue;
                Type type = form.GetType();
                // The text and buttons of the message box are private fields, read by reflection.
                Messages.Add((string)type.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                Button[] buttons = (Button[])type.GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Mono のボタンは DialogResult を持たないので文字で選ぶ（既定は先頭の Yes か OK）
                string answer = Answers.Count > 0 ? Answers.Dequeue().ToString() : "";
                // The queued answer is matched by button text, such as "No". An empty answer, or
                // no match, clicks the first button.
                Button button = buttons.FirstOrDefault(b => b != null && b.Text == answer) ?? buttons[0];
                button.PerformClick();
            }
        }

        /// <summary>open で開くモーダル画面 T が表示されたら act を実行し、まだ開いていれば閉じる。open から戻った時には破棄されていること</summary>
        public static void Modal<T>(Action open, Action<T> act) where T : Form
        {
            T shown = null;
            Exception error = null;
            // The timer starts before open because open blocks inside ShowDialog. Its ticks run in
            // that modal loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // The shown check makes act run only once, even if another tick fires while act is
                // still running.
                if (form == null || shown != null) return;
                shown = form;
                timer.Stop();
                try { act(form); }
                catch (Exception ex) { error = ex; }
                // If act did not close the form itself, closing it here ends ShowDialog so that
                // open can return.
                if (!form.IsDisposed && form.Visible) form.Close();
            };
            timer.Start();
            open();
            timer.Stop();
            timer.Dispose();
            if (error != null) throw new Exception(error.Message, error);
            // If open returned without the form ever being shown, for example when a message box
            // was shown instead, the test fails here.
            Assert.True(shown != null, typeof(T).Name + " was not shown");
            // The form must already be disposed when open returns, which checks that the caller
            // disposes its dialog.
            Assert.True(shown.IsDisposed, typeof(T).Name + " was not disposed");
        }

        /// <summary>メイン画面のメニューから画面 T を開いて act を実行する</summary>
        public static void Menu<T>(frmMain main, string item, Action<T> act) where T : Form
        {
            MenuStrip menu = Find<MenuStrip>(main, "mnsMain");
            // The item is looked up by name only among the top-level items of mnsMain.
            Modal<T>(() => menu.Items[item].PerformClick(), act);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // The search goes through child controls at every level and takes the first match. A
            // missing name throws an index-out-of-range exception.
            return (T)root.Controls.Find(name, true)[0];
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
            // DoEvents runs the messages queued by the click before the test checks the result.
            Application.DoEvents();
        }

        /// <summary>ブログを1件登録する（タイトル、ユーザー、ブログIDは name）</summary>
        public static void AddSite(int bsiteId, string name, string url, string endpoint, string apiType, string pass)
        {
            // The title, blog ID and user all take the value of name. Send and ping dates start
            // empty.
            new BTsiteList().Add(new BTsite { bsite_id = bsiteId, title = name, url = url, senddate = "", pingdate = "", blog_id = name,
                                              endpoint = endpoint, api_type = apiType, memo = "", user = name, pass = pass });
        }

        public static string DataDir
        {
            // The folder the program itself reports, so the tests read the same files the program
            // writes.
            get { return ComFunc.baseUserDir(); }
        }
    }
}

namespace YouTubeブログ投稿.Tests
{
    /// <summary>テスト用のWebスタンドイン（全テストで1つ、プログラムの通信はこれを経由する）</summary>
    static class Web
    {
        /// <summary>
        /// Created once per test run, so every test shares its port and its received posts and
        /// pings.
        /// </summary>
        public static readonly WebStub.StubServer Server;

        static Web()
        {
            // The stub's data folder sits next to the WebStub assembly.
            Server = new WebStub.StubServer(Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(WebStub.StubServer).Assembly.CodeBase).LocalPath), "data"));
            // The port is read back through Server.Port after Start(0).
            Server.Start(0);
            // Every WebRequest without its own proxy goes through the stub, so no real site is
            // contacted.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + Server.Port);
            // The limit is raised so that several simultaneous requests to the proxy are not made
            // to wait for each other.
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
        }

        /// <summary>
        /// 接続先ごとの接続を1本に限って body を実行する（応答を閉じ忘れると、同じ接続先への続く要求が待たされる）。
        /// 別名のプロキシを使うので、接続の管理はこの中で新しく作られる
        /// </summary>
        public static void OneConnection(Action body)
        {
            // Both settings are saved and restored in finally, so later tests get the shared proxy
            // and limit back even if body throws.
            System.Net.IWebProxy saved = System.Net.WebRequest.DefaultWebProxy;
            int limit = System.Net.ServicePointManager.DefaultConnectionLimit;
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://localhost:" + Server.Port);
            System.Net.ServicePointManager.DefaultConnectionLimit = 1;
            try { body(); }
            finally
            {
                System.Net.ServicePointManager.DefaultConnectionLimit = limit;
                System.Net.WebRequest.DefaultWebProxy = saved;
            }
        }

        /// <summary>受信済みの投稿とPingを消して使い始める</summary>
        public static WebStub.StubServer Fresh()
        {
            // The stub may add entries from its own threads, so each list is cleared under its own
            // lock.
            lock (Server.Posts) Server.Posts.Clear();
            lock (Server.Pings) Server.Pings.Clear();
            return Server;
        }
    }
}

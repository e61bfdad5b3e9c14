/*
 * Starts the Windows Forms application on a single-threaded apartment thread and runs frmMain with
 * visual styles enabled until it closes.
 */
using System;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());

        }
    }
}

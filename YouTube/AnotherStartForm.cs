/*
 * Decides once, when constructed, whether another process with the same executable base name is
 * running, and exposes the answer as a read-only flag.
 */
using System.Diagnostics;
using System.IO;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// 同じプログラムが別プロセスで起動中かを調べる
    /// </summary>
    class AnotherStartForm
    {
        private bool _Status;

        /// <summary>
        /// 起動中なら true
        /// </summary>
        public bool Status { get { return _Status; } }

        public AnotherStartForm(string exeName)
        {
            int myId = Process.GetCurrentProcess().Id;
            foreach (Process p in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exeName)))
            {
                // Skipping its own id means only another instance sets the flag.
                if (p.Id != myId) _Status = true;
            }
        }
    }
}

/*
 * Reads and writes string values in one INI file through the Windows GetPrivateProfileString and
 * WritePrivateProfileString functions.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// INIファイル読み書きクラス
    /// </summary>
    internal class cIni
    {
        /// <summary>
        /// Read buffers hold 256 characters, so a longer value comes back cut short to fit along
        /// with its terminator.
        /// </summary>
        private const int BUFF_LEN = 256;
        /// <summary>
        /// For a name without a folder, Windows looks in the Windows directory, not the current
        /// one.
        /// </summary>
        private string m_strIniFileName;

        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        private static extern uint GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder StringBuilder, uint nSize, string lpFileName);

        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        private static extern uint WritePrivateProfileString(string lpApplicationName, string lpEntryName, string lpEntryString, string lpFileName);

        public cIni(string strIniFileName)
        {
            m_strIniFileName = strIniFileName;
        }

        public void Close()
        {
            Finalize();
        }

        private void Finalize()
        {
        }

        public string GetIniString(string lpszSection, string lpszEntry, string lpszDefault)
        {
            StringBuilder buffer = new StringBuilder(BUFF_LEN);
            // A missing section or key yields lpszDefault.
            GetPrivateProfileString(lpszSection, lpszEntry, lpszDefault, buffer, Convert.ToUInt32(buffer.Capacity), m_strIniFileName);
            return buffer.ToString();
        }

        public string GetIniString(string lpszSection, string lpszEntry)
        {
            // With a null default, a missing entry reads back as "".
            string defaultValue = null;
            StringBuilder buffer = new StringBuilder(BUFF_LEN);
            GetPrivateProfileString(lpszSection, lpszEntry, defaultValue, buffer, Convert.ToUInt32(buffer.Capacity), m_strIniFileName);
            return buffer.ToString();
        }

        public bool SetIniString(string lpszSection, string lpszEntry, string lpszString)
        {
            uint result = WritePrivateProfileString(lpszSection, lpszEntry, lpszString, m_strIniFileName);
            // The function returns nonzero on success, so true means the value was written.
            if (result != 0u) return true; else return false;
        }
    }
}

using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// データ登録処理フォームの基底クラス
    /// </summary>
    public class WebDtrFrom : Form
    {
        /// <summary>
        /// フォーム固有処理（派生フォームが設定する）
        /// </summary>
        protected ComFunc _oFormFuncs;

        /// <summary>
        /// 別プロセス起動中フラグ
        /// </summary>
        public bool AnotherProcess
        {
            get { return _oFormFuncs.AnotherProcess; }
        }
    }
}

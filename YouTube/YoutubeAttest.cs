using System;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// YouTube動画の貼り付け内容（URL、幅、高さ、文字）を入力する画面
    /// </summary>
    public partial class YoutubeAttest : Form
    {
        /// <summary>
        /// OKボタンで閉じる前に呼ばれる（入力内容の取り出し）
        /// </summary>
        public MethodInvoker GetContent;

        public string YoutubeUrls { get { return txtYoutubeUrl.Text; } }
        public string YoutubeImgX { get { return txtImgX.Text; } }
        public string YoutubeImgY { get { return txtImgY.Text; } }
        public string ImgYoutubeField { get { return txtField.Text; } }

        public YoutubeAttest()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (GetContent != null) GetContent();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

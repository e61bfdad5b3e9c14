/*
 * Registers one ping destination URL. On load it takes the id and URL held in frmPingConf's static
 * fields. The Register button saves them through PingConfList, updating an existing entry or
 * adding a new one depending on the id, and then closes the form.
 */
using System;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    public partial class frmPingEnt : Form
    {
        
        public frmPingEnt()
        {
            InitializeComponent();
        }
        private void frmPingEnt_Load(object sender, EventArgs e)
        {
            // The hidden txtId carries the id through the form so btnReg_Click can choose between
            // update and add.
            txtId.Text = frmPingConf.giId.ToString();
            txtUrl.Text = frmPingConf.gsUrl;

        }

        #region "btnReg Click"
        /// <summary>
        /// btnRegクリック時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void btnReg_Click(object sender, EventArgs e)
        {
            if (txtUrl.Text=="")
            {
                MessageBox.Show("PING送信先　URLを入力してください", "エラー");
                txtUrl.Select();
                return;
            }

            //////////////////////追加
            PingConf pingConf = new PingConf();
            // int.Parse throws if the hidden id text is not a number; the text is filled from giId
            // on load.
            pingConf.PngId = int.Parse(txtId.Text);
            pingConf.PngUrl = txtUrl.Text;
            PingConfList pingConfList = new PingConfList(); 

            //////////////////////////////////////////////////////////
            //更新か、新規かによって処理が変わる（新規は -1、最初の登録は ID 0）
            if (pingConf.PngId >= 0)
            {
                //更新
                pingConfList.Update(pingConf);
            }
            else
            {
                //追加
                pingConfList.Add(pingConf);
            }
            MessageBox.Show("登録しました", "");
            Close();
        }
        #endregion
        #region "btnCancel Click"
        /// <summary>
        /// btnCancelクリック時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// ブログ一覧（登録ブログの編集、削除、有効/無効、メモ、接続テスト、Ping送信）
    /// </summary>
    public partial class frmBsiteList : Form
    {
        /// <summary>
        /// 編集・メモの対象ブログID（新規登録は -1）
        /// </summary>
        public static int giSiteId = -1;

        /// <summary>
        /// Ping送信対象のブログID（文字列）
        /// </summary>
        public static ArrayList selList = new ArrayList();

        Fgrid clgrdBsite;

        public frmBsiteList()
        {
            InitializeComponent();
        }

        private void frmBsiteList_Load(object sender, EventArgs e)
        {
            mrSetgrdBsite();
        }

        /***************************************************************
            [ 処理概要 ]  　一覧の表示（1ブログ1行）
        ***************************************************************/
        private void mrSetgrdBsite()
        {
            clgrdBsite = new Fgrid(grdBsite);
            grdBsite.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            grdBsite.Cols.Fixed = 0;
            grdBsite.Rows.Fixed = 1;
            clgrdBsite.init("選択:cc:40\tID:lc:40\tタイトル:lc:180\tURL:lc:220\t状態:cc:50\t最終投稿日:lc:110\t最終Ping日:lc:110");
            grdBsite.Cols["選択"].DataType = typeof(Boolean);
            for (int col = 1; col < grdBsite.Cols.Count; col++)
            {
                grdBsite.Cols[col].AllowEditing = false;
            }

            List<BTsite> BTsites = new BTsiteList().Read();
            grdBsite.Rows.Count = grdBsite.Rows.Fixed + (BTsites == null ? 0 : BTsites.Count);
            if (BTsites != null)
            {
                int row = grdBsite.Rows.Fixed;
                foreach (BTsite site in BTsites)
                {
                    grdBsite.SetData(row, 0, false);
                    grdBsite.SetData(row, 1, site.id.ToString());
                    grdBsite.SetData(row, 2, site.title);
                    grdBsite.SetData(row, 3, site.url);
                    grdBsite.SetData(row, 4, site.status == 1 ? "有効" : "無効");
                    grdBsite.SetData(row, 5, site.senddate);
                    grdBsite.SetData(row, 6, site.pingdate);
                    row++;
                }
            }
            clgrdBsite.noselect();
        }

        /// <summary>
        /// 選択行のブログID。選択が無ければメッセージを出して -1
        /// </summary>
        private int miSelectedId()
        {
            int row = grdBsite.Row;
            if (row < grdBsite.Rows.Fixed || row >= grdBsite.Rows.Count)
            {
                MessageBox.Show("ブログを選択してください", "エラー");
                return -1;
            }
            return int.Parse((string)grdBsite.GetData(row, 1));
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            giSiteId = -1;
            frmBsiteReg frmReg = new frmBsiteReg();
            frmReg.ShowDialog();
            frmReg.Dispose();
            mrSetgrdBsite();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            int id = miSelectedId();
            if (id < 0) return;
            giSiteId = id;
            frmBsiteReg frmReg = new frmBsiteReg();
            frmReg.ShowDialog();
            frmReg.Dispose();
            mrSetgrdBsite();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int id = miSelectedId();
            if (id < 0) return;
            if (MessageBox.Show("削除しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            new BTsiteList().Delete(id);
            mrSetgrdBsite();
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            int id = miSelectedId();
            if (id < 0) return;
            new BTsiteList().StatusUp(id);
            mrSetgrdBsite();
        }

        private void btnMemo_Click(object sender, EventArgs e)
        {
            int id = miSelectedId();
            if (id < 0) return;
            giSiteId = id;
            frmUpMemo frmMemo = new frmUpMemo();
            frmMemo.ShowDialog();
            frmMemo.Dispose();
            mrSetgrdBsite();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            int id = miSelectedId();
            if (id < 0) return;
            new BlogUpdate().test(new BTsiteList().get(id));
        }

        private void btnPing_Click(object sender, EventArgs e)
        {
            selList = clgrdBsite.getChkboxOnData(0, 1);
            if (selList.Count == 0)
            {
                MessageBox.Show("Ping送信するブログにチェックしてください", "エラー");
                return;
            }
            frmPingSend frmSend = new frmPingSend();
            frmSend.ShowDialog();
            frmSend.Dispose();
            mrSetgrdBsite();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

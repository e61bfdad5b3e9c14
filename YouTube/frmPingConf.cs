/*
 * Shows the ping destinations from PingConfList in a read-only, row-selecting grid with an ID
 * column and a URL column, and lets the user add, edit or delete one. Add and Edit set the static
 * giId and gsUrl before showing frmPingEnt modally and disposing it. Add sets -1 and an empty
 * string; Edit sets the selected row's values. Delete passes the selected row's ID to
 * PingConfList.Delete. After each of the three actions, mrSetgrdPing reads the whole list again
 * and rebuilds the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// Ping送信先一覧（追加、編集、削除）
    /// </summary>
    public partial class frmPingConf : Form
    {
        /// <summary>
        /// 編集対象のPing先ID（追加は -1）とURL
        /// </summary>
        public static int giId = -1;
        public static string gsUrl = "";

        Fgrid clgrdPing;

        public frmPingConf()
        {
            InitializeComponent();
        }

        private void frmPingConf_Load(object sender, EventArgs e)
        {
            mrSetgrdPing();
        }

        /***************************************************************
            [ 処理概要 ]  　一覧の表示
        ***************************************************************/
        private void mrSetgrdPing()
        {
            clgrdPing = new Fgrid(grdPing);
            grdPing.AllowEditing = false;
            grdPing.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            grdPing.Cols.Fixed = 0;
            grdPing.Rows.Fixed = 1;
            clgrdPing.init("ID:lc:50\tURL:lc:480");

            List<PingConf> PingConfs = new PingConfList().Read();
            // One header row plus one row per entry, so three entries give 4 rows; a null list
            // leaves only the header.
            grdPing.Rows.Count = grdPing.Rows.Fixed + (PingConfs == null ? 0 : PingConfs.Count);
            if (PingConfs != null)
            {
                int row = grdPing.Rows.Fixed;
                foreach (PingConf pc in PingConfs)
                {
                    // The ID is kept as text, so Edit and Delete cast cell 0 to string and parse
                    // it back to int.
                    grdPing.SetData(row, 0, pc.PngId.ToString());
                    grdPing.SetData(row, 1, pc.PngUrl);
                    row++;
                }
            }
            clgrdPing.noselect();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            giId = -1;
            gsUrl = "";
            frmPingEnt frmEnt = new frmPingEnt();
            frmEnt.ShowDialog();
            frmEnt.Dispose();
            // The grid is rebuilt whatever the dialog returned, since ShowDialog's result is not
            // checked.
            mrSetgrdPing();
        }

        /// <summary>
        /// 選択行。選択が無ければメッセージを出して -1
        /// </summary>
        private int miSelectedRow()
        {
            int row = grdPing.Row;
            // A current row of -1, a row in the header, or a row past the last one is treated as
            // no selection.
            if (row < grdPing.Rows.Fixed || row >= grdPing.Rows.Count)
            {
                MessageBox.Show("Ping送信先を選択してください", "エラー");
                return -1;
            }
            return row;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            int row = miSelectedRow();
            if (row < 0) return;
            giId = int.Parse((string)grdPing.GetData(row, 0));
            gsUrl = (string)grdPing.GetData(row, 1);
            frmPingEnt frmEnt = new frmPingEnt();
            frmEnt.ShowDialog();
            frmEnt.Dispose();
            mrSetgrdPing();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int row = miSelectedRow();
            if (row < 0) return;
            new PingConfList().Delete(int.Parse((string)grdPing.GetData(row, 0)));
            mrSetgrdPing();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

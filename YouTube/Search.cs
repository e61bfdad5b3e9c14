/*
 * Prepares the result grid for a search by setting blank or null cells in column 0 to false, then
 * calling f.noselect().
 */
using C1.Win.C1FlexGrid;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// 商品検索結果グリッドの操作
    /// </summary>
    class Search
    {
        /// <summary>
        /// 検索結果を受ける前にグリッドを整える：空の選択セル（列0）を false にし、選択を解除する
        /// </summary>
        public void EditGrid(Fgrid f, C1FlexGrid grid)
        {
            // Starts after the fixed rows so header cells are never overwritten.
            for (int row = grid.Rows.Fixed; row < grid.Rows.Count; row++)
            {
                object value = grid.GetData(row, 0);
                if (value == null || value.ToString() == "")
                {
                    grid.SetData(row, 0, false);
                }
            }
            f.noselect();
        }
    }
}

/*
 * Drives a C1FlexGrid that lists results. init builds named columns plus a narrow trailing column
 * and sizes the grid so its height fills with blank rows. AddDetail writes a tab-separated record
 * into the first blank row, or into a new row. A field that starts with "IM!" is downloaded as an
 * image into the startup folder and shown in its cell. mbSelectGridStg finds rows by a column's
 * text, and getChkboxOnData collects values from checked rows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// FlexGrid操作用クラス
    /// </summary>
    internal class Fgrid
    {
        private C1FlexGrid moGrid;
        private string msHeading;
        private string msDetail;
        private short miRowH;

        public Fgrid(C1FlexGrid aoGrid)
        {
            moGrid = aoGrid;
        }

        /// <summary>
        /// 列定義（名前:位置:幅 をタブ区切り）でグリッドを初期化する
        /// </summary>
        public void init(string cols)
        {
            moGrid.Clear();
            moGrid.Styles.Fixed.TextAlign = TextAlignEnum.CenterCenter;
            moGrid.FocusRect = FocusRectEnum.None;
            moGrid.ShowErrors = true;

            int totalWidth = 0;
            // Each definition is "name:position:width"; if a part is missing, the index throws,
            // and if the width is not an integer, int.Parse throws.
            string[] colDefs = cols.Split(new char[] { '\t' });
            int x = 0;
            for (; x < colDefs.Length; x++)
            {
                if (moGrid.Cols.Count - 1 < x)
                {
                    moGrid.Cols.Count = x + 1;
                }
                string[] parts = colDefs[x].Split(new char[] { ':' });
                moGrid[0, x] = parts[0];
                moGrid.Cols[x].Name = parts[0];
                moGrid.Cols[x].Width = int.Parse(parts[2]);
                moGrid.Styles.Normal.TextAlign = miAlignment(parts[2]);
                totalWidth += int.Parse(parts[2]);
            }
            if (moGrid.Cols.Count - 1 < x)
            {
                moGrid.Cols.Count = x + 1;
            }
            // After the loop x equals the number of definitions, so one more column, with a blank
            // header and a width of 21, is added at the end. For StartForm's eight definitions the
            // widths add to 780, so the grid becomes 801 wide and has 9 columns.
            moGrid[0, x] = "";
            moGrid.Cols[x].Width = 21;
            totalWidth += 21;
            moGrid.Width = totalWidth;
            moGrid.Cols.Count = x + 1;

            moGrid.Rows[0].HeightDisplay = moGrid.Rows[0].HeightDisplay * 2;
            // Rows are added until the data rows fill the space under the header, and the header
            // counts as one row. Example with an original row height of 20 and a grid 300 high:
            // the header becomes 40, Rows.Count is (300 - 40) / 20 + 1 = 14, and the new Height is
            // 20 * 15 + 4 = 304.
            moGrid.Rows.Count = (moGrid.Height - moGrid.Rows[0].HeightDisplay) / (moGrid.Rows[0].HeightDisplay / 2) + 1;
            moGrid.Height = moGrid.Rows[0].HeightDisplay / 2 * (moGrid.Rows.Count + 1) + 4;

            // The cursor is parked on the top-left header cell so that no data cell shows as
            // selected.
            moGrid.Col = 0;
            moGrid.Row = 0;
            moGrid.ColSel = 0;
        }

        private TextAlignEnum miAlignment(string parm)
        {
            switch (parm)
            {
                case "cc":
                    return TextAlignEnum.CenterCenter;
                case "rc":
                    return TextAlignEnum.RightCenter;
                case "lc":
                    return TextAlignEnum.LeftCenter;
            }
            return TextAlignEnum.LeftCenter;
        }

        /// <summary>
        /// 明細行（タブ区切り）を追加する
        /// </summary>
        public void AddDetail(string asDetail)
        {
            short col = 0;
            // Redraw stays off when this method ends, so callers turn drawing back on with
            // setVisible(true) once all rows are in.
            moGrid.Redraw = false;
            // A row whose first column is empty is reused; a row is appended at the bottom only
            // when no such row exists.
            if (!mbSelectGridStg(0, ""))
            {
                moGrid.Rows.Count = moGrid.Rows.Count + 1;
                moGrid.Row = moGrid.Rows.Count - 1;
            }

            string[] fields = asDetail.Split(new char[] { '\t' });
            for (col = 0; col < fields.Length; col++)
            {
                // The form is "IM!address!text": part 1 is the image address and part 2 the cell
                // text, and either may be missing or empty.
                if (fields[col].StartsWith("IM!"))
                {
                    string[] imageParts = fields[col].Split(new char[] { '!' });
                    if (imageParts.Length >= 2)
                    {
                        if (imageParts[1] != "")
                        {
                            string[] urlParts = imageParts[1].Split(new char[] { '/' });
                            // The file is named after the last "/"-separated segment of the
                            // address and placed in the startup folder.
                            string localPath = msLocalImagePath(urlParts[urlParts.Length - 1]);
                            if (localPath != null)
                            {
                                WebFunc web = new WebFunc();
                                web.getFile(imageParts[1], localPath);
                                // The cell gets a copy, and the image read from the file is disposed
                                // at once, so the file is not kept open and can be downloaded again.
                                using (Image image = Image.FromFile(localPath))
                                {
                                    moGrid.SetCellImage(moGrid.Row, col, new Bitmap(image));
                                }
                            }
                        }
                    }
                    if (imageParts.Length >= 3)
                    {
                        if (imageParts[2] != "")
                        {
                            moGrid.SetData(moGrid.Row, col, imageParts[2]);
                        }
                    }
                }
                else
                {
                    moGrid.SetData(moGrid.Row, col, fields[col]);
                }
            }
        }

        /// <summary>
        /// 画像の保存先（起動フォルダ直下）を返す。フォルダ外になる場合はnull
        /// </summary>
        private string msLocalImagePath(string asName)
        {
            string baseDir = Path.GetFullPath(Application.StartupPath);
            // GetFileName drops any folder part of the name, then GetFullPath resolves "." and
            // "..". For "a.jpg" the result is the startup folder plus "\a.jpg". For ".." it is the
            // folder above, whose parent does not match, so the method returns null.
            string localPath = Path.GetFullPath(Path.Combine(baseDir, Path.GetFileName(asName)));
            string parentDir = Path.GetDirectoryName(localPath);
            if (parentDir == null
                || !string.Equals(parentDir.TrimEnd('\\'), baseDir.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return localPath;
        }

        public void setVisible(bool abValue)
        {
            moGrid.Redraw = abValue;
        }

        /// <summary>
        /// 指定列がキーと一致する行を選択する（キーが空なら空行）
        /// </summary>
        public bool mbSelectGridStg(short aiCol, string asKey)
        {
            // Fixed rows (the header) are skipped. On a match the grid cursor moves to that row
            // and the method returns true; with no match the cursor stays where it was.
            int row = moGrid.Rows.Fixed;
            for (; row < moGrid.Rows.Count; row++)
            {
                string value = (string)moGrid.GetData(row, aiCol);
                if (asKey.Length == 0)
                {
                    if (value == null || value == "")
                    {
                        moGrid.Row = row;
                        return true;
                    }
                }
                else
                {
                    if (value != null && value.Length > 0)
                    {
                        if (value.CompareTo(asKey) == 0)
                        {
                            moGrid.Row = row;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// チェックボックスがONの行のデータを取得する
        /// </summary>
        public ArrayList getChkboxOnData(short aiColChkBox, short aiColData)
        {
            // A cell in the checkbox column that holds no bool, such as a blank row left by init,
            // counts as unchecked.
            ArrayList list = new ArrayList();
            int row = moGrid.Rows.Fixed;
            for (; row < moGrid.Rows.Count; row++)
            {
                Console.WriteLine(moGrid.GetData(row, aiColChkBox));
                bool isChecked = Equals(moGrid.GetData(row, aiColChkBox), true);
                if (isChecked)
                {
                    list.Add((string)moGrid.GetData(row, aiColData));
                }
            }
            return list;
        }

        public void noselect()
        {
            moGrid.Col = 0;
            moGrid.Row = 0;
            moGrid.ColSel = 0;
        }
    }
}

// Stand-in for ComponentOne's C1FlexGrid (commercial, served by no registry).
// A small working grid on the Windows Forms DataGridView with only the members the program calls.
// As in the original, row and column indices include the fixed (header) rows and columns:
// row 0 is the header row, shown as an ordinary frozen row (the DataGridView's own headers are hidden).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter }
    public enum FocusRectEnum { None }
    public enum AllowMergingEnum { None, Nodes }
    public enum SelectionModeEnum { Default, Row }

    public class C1FlexGrid : DataGridView
    {
        private Styles _styles;
        private ColumnCollection _cols;
        private RowCollection _rows;
        private int _fixedRows = 1;
        private int _fixedCols = 1;
        private int _colSel;
        private bool _redraw = true;
        private bool _extendLastCol;
        private SelectionModeEnum _selectionMode;
        private string _columnInfo;
        private DataGridViewCellStyle _plain = new DataGridViewCellStyle();

        public C1FlexGrid()
        {
            _styles = new Styles(this);
            _cols = new ColumnCollection(this);
            _rows = new RowCollection(this);
            ColumnHeadersVisible = false;
            RowHeadersVisible = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowTemplate.Height = 18;
            Cols.Count = 10;
            // A new grid here has one row (the header) and ten columns, while a new C1FlexGrid
            // starts with 50 rows and 10 columns.
            Rows.Count = 1;
        }

        public Styles Styles { get { return _styles; } }
        public ColumnCollection Cols { get { return _cols; } }
        public RowCollection Rows { get { return _rows; } }
        /// <summary>
        /// FocusRect, ShowErrors and AllowMerging are only stored in this stub and change nothing
        /// that is drawn, whereas C1FlexGrid uses them for the focus rectangle, error display and
        /// cell merging.
        /// </summary>
        public FocusRectEnum FocusRect { get; set; }
        public bool ShowErrors { get; set; }
        public AllowMergingEnum AllowMerging { get; set; }

        public bool AllowEditing
        {
            get { return !ReadOnly; }
            set { ReadOnly = !value; }
        }

        public new SelectionModeEnum SelectionMode
        {
            get { return _selectionMode; }
            set
            {
                _selectionMode = value;
                base.SelectionMode = value == SelectionModeEnum.Row ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            }
        }

        public bool ExtendLastCol
        {
            get { return _extendLastCol; }
            set { _extendLastCol = value; ApplyLayout(); }
        }

        /// <summary>"列数,固定列数,..." : the first two numbers set Cols.Count and Cols.Fixed.</summary>
        public string ColumnInfo
        {
            get { return _columnInfo; }
            set
            {
                _columnInfo = value;
                string[] parts = value.Split(',');
                Cols.Count = int.Parse(parts[0]);
                Cols.Fixed = int.Parse(parts[1]);
            }
        }

        public bool Redraw
        {
            get { return _redraw; }
            // Setting Redraw to false does not suspend painting here as it does in C1FlexGrid;
            // setting it to true only invalidates the grid.
            set { _redraw = value; if (value) Invalidate(); }
        }

        public int Row
        {
            get { return CurrentCellAddress.Y; }
            set { MoveTo(value, Col); }
        }

        public int Col
        {
            get { return CurrentCellAddress.X; }
            set { MoveTo(Row, value); }
        }

        public int ColSel
        {
            get { return _colSel; }
            // ColSel is only stored in this stub; in C1FlexGrid it sets the last column of the
            // selection.
            set { _colSel = value; }
        }

        public object this[int row, int col]
        {
            get { return GetData(row, col); }
            set { SetData(row, col, value); }
        }

        /// <summary>Empties every cell and its image, and gives every row the default height.</summary>
        public void Clear()
        {
            foreach (DataGridViewRow r in base.Rows)
            {
                r.Height = RowTemplate.Height;
                foreach (DataGridViewCell c in r.Cells)
                {
                    c.Value = null;
                    c.Tag = null;
                }
            }
        }

        public object GetData(int row, int col)
        {
            return base.Rows[row].Cells[col].Value;
        }

        /// <summary>In a Boolean column's data rows the value is stored as a bool ("t", "true", "1" are true).</summary>
        public bool SetData(int row, int col, object value)
        {
            if (row >= _fixedRows && Cols[col].DataType == typeof(bool) && value != null && !(value is bool))
            {
                string s = value.ToString().ToLower();
                value = s == "t" || s == "true" || s == "1" || s == "-1";
            }
            base.Rows[row].Cells[col].Value = value;
            // This stub returns true for any value and converts only for Boolean columns, while
            // C1FlexGrid converts to the column's DataType and returns false when that fails.
            return true;
        }

        public void SetCellImage(int row, int col, Image image)
        {
            base.Rows[row].Cells[col].Tag = image;
            InvalidateCell(col, row);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            Image image = base.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as Image;
            if (image == null) return;
            if (Cols[e.ColumnIndex].ImageAndText)
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            else
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            Rectangle r = e.CellBounds;
            float scale = Math.Min(1f, Math.Min((float)(r.Width - 2) / image.Width, (float)(r.Height - 2) / image.Height));
            e.Graphics.DrawImage(image, r.X + 1, r.Y + 1, image.Width * scale, image.Height * scale);
            e.Handled = true;
        }

        private void MoveTo(int row, int col)
        {
            if (row < 0 || col < 0 || row >= RowCount || col >= ColumnCount)
            {
                CurrentCell = null;
                return;
            }
            CurrentCell = base.Rows[row].Cells[col];
            // A fixed (header) cell as the current cell means no selection, as in the original.
            if (row < _fixedRows || col < _fixedCols) ClearSelection();
        }

        /// <summary>Fixed rows and columns are frozen, read-only and drawn like headers; Boolean columns get check boxes.</summary>
        internal void ApplyLayout()
        {
            for (int c = 0; c < ColumnCount; c++)
            {
                DataGridViewColumn column = base.Columns[c];
                bool isFixed = c < _fixedCols;
                column.Frozen = isFixed;
                column.DefaultCellStyle = isFixed ? _styles.Fixed.Style : _plain;
                column.AutoSizeMode = _extendLastCol && c == ColumnCount - 1 ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
            }
            for (int r = 0; r < RowCount; r++)
            {
                DataGridViewRow row = base.Rows[r];
                row.Frozen = r < _fixedRows;
                row.ReadOnly = r < _fixedRows;
                row.DefaultCellStyle = r < _fixedRows ? _styles.Fixed.Style : _plain;
                for (int c = 0; c < ColumnCount; c++)
                {
                    bool check = r >= _fixedRows && Cols[c].DataType == typeof(bool);
                    DataGridViewCell cell = row.Cells[c];
                    if (check && !(cell is DataGridViewCheckBoxCell))
                        row.Cells[c] = new DataGridViewCheckBoxCell { Value = cell.Value is bool ? cell.Value : null };
                    else if (!check && cell is DataGridViewCheckBoxCell)
                        row.Cells[c] = new DataGridViewTextBoxCell();
                }
            }
        }

        internal int FixedRows { get { return _fixedRows; } set { _fixedRows = value; ApplyLayout(); } }
        internal int FixedCols { get { return _fixedCols; } set { _fixedCols = value; ApplyLayout(); } }
    }

    public class Styles
    {
        public CellStyle Fixed;
        public CellStyle Normal;

        internal Styles(C1FlexGrid grid)
        {
            DataGridViewCellStyle fixedStyle = new DataGridViewCellStyle();
            fixedStyle.BackColor = SystemColors.Control;
            fixedStyle.SelectionBackColor = SystemColors.Control;
            fixedStyle.SelectionForeColor = SystemColors.ControlText;
            Fixed = new CellStyle(fixedStyle);
            Normal = new CellStyle(grid.DefaultCellStyle);
        }
    }

    public class CellStyle
    {
        internal DataGridViewCellStyle Style;
        private TextAlignEnum _textAlign;

        internal CellStyle(DataGridViewCellStyle style)
        {
            Style = style;
        }

        public TextAlignEnum TextAlign
        {
            get { return _textAlign; }
            set
            {
                _textAlign = value;
                Style.Alignment = value == TextAlignEnum.CenterCenter ? DataGridViewContentAlignment.MiddleCenter
                    : value == TextAlignEnum.RightCenter ? DataGridViewContentAlignment.MiddleRight
                    : DataGridViewContentAlignment.MiddleLeft;
            }
        }
    }

    public class ColumnCollection
    {
        private C1FlexGrid _grid;

        internal ColumnCollection(C1FlexGrid grid)
        {
            _grid = grid;
        }

        public int Count
        {
            get { return _grid.ColumnCount; }
            set
            {
                while (_grid.ColumnCount < value)
                {
                    _grid.Columns.Add(new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable });
                }
                while (_grid.ColumnCount > value)
                {
                    _grid.Columns.RemoveAt(_grid.ColumnCount - 1);
                }
                _grid.ApplyLayout();
            }
        }

        public int Fixed
        {
            get { return _grid.FixedCols; }
            set { _grid.FixedCols = value; }
        }

        public Column this[int index]
        {
            get { return new Column(_grid, _grid.Columns[index]); }
        }

        public Column this[string name]
        {
            get { return new Column(_grid, _grid.Columns[name]); }
        }
    }

    public class Column
    {
        private C1FlexGrid _grid;
        private DataGridViewColumn _column;

        internal Column(C1FlexGrid grid, DataGridViewColumn column)
        {
            _grid = grid;
            _column = column;
        }

        public string Name
        {
            get { return _column.Name; }
            set { _column.Name = value; }
        }

        public int Width
        {
            get { return _column.Width; }
            set { _column.Width = value; }
        }

        public Type DataType
        {
            get { return _column.ValueType; }
            set { _column.ValueType = value; _grid.ApplyLayout(); }
        }

        public bool AllowEditing
        {
            get { return !_column.ReadOnly; }
            set { _column.ReadOnly = !value; }
        }

        /// <summary>false: a cell with an image shows the image only.</summary>
        public bool ImageAndText
        {
            get { return !"ImageOnly".Equals(_column.Tag); }
            set { _column.Tag = value ? null : "ImageOnly"; }
        }
    }

    public class RowCollection
    {
        private C1FlexGrid _grid;

        internal RowCollection(C1FlexGrid grid)
        {
            _grid = grid;
        }

        public int Count
        {
            get { return _grid.RowCount; }
            set
            {
                if (_grid.ColumnCount == 0) _grid.Columns.Add(new DataGridViewTextBoxColumn());
                if (value > _grid.RowCount)
                    ((DataGridView)_grid).Rows.Add(value - _grid.RowCount);
                while (_grid.RowCount > value)
                    ((DataGridView)_grid).Rows.RemoveAt(_grid.RowCount - 1);
                _grid.ApplyLayout();
            }
        }

        public int Fixed
        {
            get { return _grid.FixedRows; }
            set { _grid.FixedRows = value; }
        }

        /// <summary>Height of the rows; at least the font's height plus 5, as Mono draws no text in a lower cell.</summary>
        public int DefaultSize
        {
            get { return _grid.RowTemplate.Height; }
            set
            {
                value = Math.Max(value, _grid.Font.Height + 5);
                _grid.RowTemplate.Height = value;
                foreach (DataGridViewRow r in ((DataGridView)_grid).Rows) r.Height = value;
            }
        }

        public Row this[int index]
        {
            get { return new Row(((DataGridView)_grid).Rows[index]); }
        }
    }

    public class Row
    {
        private DataGridViewRow _row;

        internal Row(DataGridViewRow row)
        {
            _row = row;
        }

        public int HeightDisplay
        {
            get { return _row.Height; }
            set { _row.Height = value; }
        }
    }
}

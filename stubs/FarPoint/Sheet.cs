// Stand-in for the FarPoint Spread grid: only the members this program calls (sheet model).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using FarPoint.CalcEngine;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    // Storage of one cell; lives in its Row keyed by its Column.
    internal class CellData
    {
        public object Value, Tag, Result, ParseInfo;
        public string Formula, ParseFormat;
        public NoteStyle NoteStyle;
        public BaseCellType CellType;
        public bool? Locked;
        public Color BackColor, ForeColor;
        public CellHorizontalAlignment? HAlign;
        public CellVerticalAlignment? VAlign;
        public Font Font;
        public ComplexBorder Border;
        public int ColumnSpan = 1, RowSpan = 1;
        public bool HasResult;
        public CellData Copy() { var d = (CellData)MemberwiseClone(); d.HasResult = false; return d; }
    }

    // A block of cells: the data area, a header or a footer.
    internal class Area
    {
        public List<Row> R;
        public List<Column> C;
        public SheetView Sheet;
        public bool IsData;
        public Area(SheetView s, List<Row> r, List<Column> c, bool data) { Sheet = s; R = r; C = c; IsData = data; }
        public bool In(int r, int c) => r >= 0 && c >= 0 && r < R.Count && c < C.Count;
        public CellData Get(int r, int c, bool create)
        {
            if (!In(r, c)) return create ? new CellData() : null;
            Row row = R[r];
            if (!row.Data.TryGetValue(C[c], out CellData d) && create) row.Data[C[c]] = d = new CellData();
            return d;
        }
        public object Value(int r, int c)
        {
            if (!In(r, c)) return null;
            Row row = R[r];
            Column col = C[c];
            CellData d = Get(r, c, false);
            if (d?.Formula != null) return Sheet.Calc(this, r, c, d);
            if (IsData && row.Bound != null && col.BoundIndex >= 0 && row.Bound.RowState != DataRowState.Deleted
                && row.Bound.RowState != DataRowState.Detached && col.BoundIndex < row.Bound.Table.Columns.Count)
            {
                object v = row.Bound[col.BoundIndex];
                return v == DBNull.Value ? null : v;
            }
            return d?.Value;
        }
        public void SetValue(int r, int c, object v)
        {
            if (!In(r, c)) return;
            Row row = R[r];
            Column col = C[c];
            if (IsData && row.Bound != null && col.BoundIndex >= 0 && row.Bound.RowState != DataRowState.Deleted
                && col.BoundIndex < row.Bound.Table.Columns.Count)
            {
                try { row.Bound[col.BoundIndex] = v ?? DBNull.Value; }
                catch (Exception) { try { row.Bound[col.BoundIndex] = DBNull.Value; } catch (Exception) { } }
            }
            CellData d = Get(r, c, true);
            d.Value = v;
            d.Formula = null;
            if (IsData) Sheet.Dirty = true;
            Sheet.Changed();
            if (IsData) Sheet.Parent?.Written(Sheet, r, c);
        }
        public BaseCellType TypeOf(int r, int c)
        {
            if (!In(r, c)) return null;
            return Get(r, c, false)?.CellType ?? (IsData ? C[c].CellType : null);
        }
        public string Text(int r, int c)
        {
            object v = Value(r, c);
            BaseCellType t = TypeOf(r, c);
            if (t != null) return t.Format(v);
            if (v == null) return "";
            if (v is double || v is decimal || v is float) return Convert.ToString(v, CultureInfo.CurrentCulture);
            return v.ToString();
        }
        public void SetText(int r, int c, string s)
        {
            BaseCellType t = TypeOf(r, c);
            SetValue(r, c, t != null ? t.Parse(s) : (s == "" ? null : s));
        }
        public bool Locked(int r, int c)
        {
            if (!In(r, c)) return false;
            return Get(r, c, false)?.Locked ?? R[r].locked ?? C[c].locked ?? false;
        }
    }

    public class Cell
    {
        private readonly Area a;
        private readonly int r, c;
        internal Cell(Area area, int row, int col) { a = area; r = row; c = col; }
        private CellData D => a.Get(r, c, false) ?? new CellData();
        private void Set(Action<CellData> f)
        {
            if (!a.In(r, c)) return;
            f(a.Get(r, c, true));
            a.Sheet.Changed();
        }
        public object Value { get => a.Value(r, c); set => a.SetValue(r, c, value); }
        public string Text { get => a.Text(r, c); set => a.SetText(r, c, value); }
        public object Tag { get => D.Tag; set => Set(d => d.Tag = value); }
        public string Formula
        {
            get => D.Formula;
            set { Set(d => { d.Formula = string.IsNullOrEmpty(value) ? null : value.TrimStart('='); d.HasResult = false; }); a.Sheet.Dirty = true; }
        }
        public NoteStyle NoteStyle { get => D.NoteStyle; set => Set(d => d.NoteStyle = value); }
        public object ParseFormatInfo { get => D.ParseInfo; set => Set(d => d.ParseInfo = value); }
        public string ParseFormatString { get => D.ParseFormat; set => Set(d => d.ParseFormat = value); }
        public BaseCellType CellType { get => a.TypeOf(r, c); set => Set(d => d.CellType = value); }
        public bool Locked { get => a.Locked(r, c); set => Set(d => d.Locked = value); }
        public Color BackColor { get => D.BackColor; set => Set(d => d.BackColor = value); }
        public Color ForeColor { get => D.ForeColor; set => Set(d => d.ForeColor = value); }
        public Font Font { get => D.Font; set => Set(d => d.Font = value); }
        public ComplexBorder Border { get => D.Border; set => Set(d => d.Border = value); }
        public int ColumnSpan { get => D.ColumnSpan; set => Set(d => d.ColumnSpan = Math.Max(1, value)); }
        public int RowSpan { get => D.RowSpan; set => Set(d => d.RowSpan = Math.Max(1, value)); }
        public CellHorizontalAlignment HorizontalAlignment
        {
            get => D.HAlign ?? (a.In(r, c) && a.IsData ? a.C[c].HorizontalAlignment : CellHorizontalAlignment.General);
            set => Set(d => d.HAlign = value);
        }
        public CellVerticalAlignment VerticalAlignment
        {
            get => D.VAlign ?? (a.In(r, c) && a.IsData ? a.R[r].VerticalAlignment : CellVerticalAlignment.General);
            set => Set(d => d.VAlign = value);
        }
        public Row Row => a.In(r, c) ? a.R[r] : null;
        public Column Column => a.In(r, c) ? a.C[c] : null;
    }

    public class Cells
    {
        private readonly Area a;
        internal Cells(Area area) { a = area; }
        public Cell this[int row, int column] => Get(row, column);
        public Cell Get(int row, int column) => new Cell(a, row, column);
    }

    public class Row
    {
        internal readonly Dictionary<Column, CellData> Data = new Dictionary<Column, CellData>();
        internal List<Row> Owner;
        internal Row Def;
        internal SheetView Sheet;
        internal DataRow Bound;
        internal bool? locked;
        private float height = -1;
        private bool visible = true;
        private CellVerticalAlignment? valign;
        public float Height
        {
            get => height >= 0 ? height : Def != null ? Def.Height : 20;
            set { height = value; Sheet?.Changed(); }
        }
        public bool Visible { get => visible; set { visible = value; Sheet?.Changed(); } }
        public bool Locked { get => locked ?? false; set { locked = value; } }
        public object Tag { get; set; }
        public Color BackColor { get; set; }
        public bool Resizable { get; set; } = true;
        public VisualStyles VisualStyles { get; set; }
        public CellVerticalAlignment VerticalAlignment
        {
            get => valign ?? Def?.VerticalAlignment ?? CellVerticalAlignment.General;
            set => valign = value;
        }
        public int Index => Owner?.IndexOf(this) ?? -1;
        public void Remove() { if (Owner != null && Index >= 0) Sheet.DeleteRows(Owner, Index, 1); }
    }

    public class Column
    {
        internal List<Column> Owner;
        internal Column Def;
        internal SheetView Sheet;
        internal int BoundIndex = -1;
        internal bool? locked;
        private float width = -1;
        private bool visible = true;
        private CellHorizontalAlignment? halign;
        public float Width
        {
            get => width >= 0 ? width : Def != null ? Def.Width : 60;
            set { width = value; Sheet?.Changed(); }
        }
        public bool Visible { get => visible; set { visible = value; Sheet?.Changed(); } }
        public bool Locked { get => locked ?? false; set { locked = value; } }
        public object Tag { get; set; }
        public Font Font { get; set; }
        public bool Resizable { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public VisualStyles VisualStyles { get; set; }
        public BaseCellType CellType { get; set; }
        public CellHorizontalAlignment HorizontalAlignment
        {
            get => halign ?? Def?.HorizontalAlignment ?? CellHorizontalAlignment.General;
            set => halign = value;
        }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public int Index => Owner?.IndexOf(this) ?? -1;
        public void Remove() { Owner?.Remove(this); Sheet?.Changed(); }
        // The label is the text of this column in the last column-header row.
        public string Label
        {
            get => Sheet == null ? "" : Sheet.ColumnHeader.Cells[Sheet.ColumnHeader.RowCount - 1, Index].Text;
            set { if (Sheet != null) Sheet.ColumnHeader.Cells[Sheet.ColumnHeader.RowCount - 1, Index].Value = value; }
        }
    }

    public class Rows : IEnumerable
    {
        internal readonly List<Row> L;
        private readonly SheetView s;
        internal Rows(SheetView sheet, List<Row> list) { s = sheet; L = list; }
        public Row Default { get; } = new Row();
        public int Count { get => L.Count; set => s.RowCount = value; }
        public Row this[int index] => L[index];
        public Row Get(int index) => L[index];
        public void Add(int index, int count) => s.InsertRows(L, Default, index, count);
        public void Remove(int index, int count) => s.DeleteRows(L, index, count);
        public IEnumerator GetEnumerator() => L.GetEnumerator();
        internal Row New() => new Row { Owner = L, Def = Default, Sheet = s };
    }

    public class Columns : IEnumerable
    {
        internal readonly List<Column> L;
        private readonly SheetView s;
        internal Columns(SheetView sheet, List<Column> list) { s = sheet; L = list; }
        public Column Default { get; } = new Column();
        public int Count { get => L.Count; set => s.ColumnCount = value; }
        public Column this[int index] => L[index];
        public Column Get(int index) => L[index];
        public void Add(int index, int count)
        {
            for (int i = 0; i < count; i++) L.Insert(Math.Min(index, L.Count), New());
            s.Changed();
        }
        public void Remove(int index, int count)
        {
            L.RemoveRange(index, Math.Min(count, L.Count - index));
            s.Changed();
        }
        public IEnumerator GetEnumerator() => L.GetEnumerator();
        internal Column New() => new Column { Owner = L, Def = Default, Sheet = s };
    }

    public class AlternatingRow
    {
        public Color BackColor { get; set; }
    }

    public class AlternatingRows
    {
        internal readonly List<AlternatingRow> L = new List<AlternatingRow>();
        public AlternatingRow this[int index] => Get(index);
        public AlternatingRow Get(int index)
        {
            while (L.Count <= index) L.Add(new AlternatingRow());
            return L[index];
        }
    }

    public class SortInfo
    {
        public SortInfo(int index, bool ascending, IComparer comparer) { Index = index; Ascending = ascending; Comparer = comparer; }
        internal readonly int Index;
        internal readonly bool Ascending;
        internal readonly IComparer Comparer;
    }

    public class StyleInfo
    {
        public string Parent { get; set; }
        public Color NoteIndicatorColor { get; set; }
    }

    // Column header, row header or column footer: its own rows or columns crossed with the sheet's.
    public class SheetHeader
    {
        internal readonly Area A;
        internal SheetHeader(Area area, Rows rows, Columns cols) { A = area; Rows = rows; Columns = cols; }
        public Cells Cells => new Cells(A);
        public Rows Rows { get; }
        public Columns Columns { get; }
        public HeaderAutoText AutoText { get; set; } = HeaderAutoText.Numbers;
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
        public int RowCount { get => Rows.Count; set => Resize(Rows, value); }
        public int ColumnCount { get => Columns.Count; set => Resize(Columns, value); }
        private static void Resize(Rows r, int n)
        {
            if (n > r.Count) r.Add(r.Count, n - r.Count); else if (n < r.Count) r.Remove(n, r.Count - n);
        }
        private static void Resize(Columns c, int n)
        {
            if (n > c.Count) c.Add(c.Count, n - c.Count); else if (n < c.Count) c.Remove(n, c.Count - n);
        }
    }

    public class SheetSkin
    {
        /// <summary>
        /// This stub keeps only a Color in the fourth setting and ignores every other setting. The
        /// real skin applies all its settings to the sheet's appearance.
        /// </summary>
        public SheetSkin(string name, params object[] settings)
        {
            if (settings.Length > 3 && settings[3] is Color c) GridLineColor = c;
        }
        internal Color GridLineColor = Color.LightGray;
    }

    public class GridLine
    {
        /// <summary>
        /// This stub keeps only the color and ignores the line type, highlight and shadow
        /// arguments. The real grid line keeps all four.
        /// </summary>
        public GridLine(GridLineType type, Color color, Color highlight, Color shadow) { Color = color; }
        internal Color Color;
    }

    public class TipAppearance
    {
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
    }

    public class DefaultFocusIndicatorRenderer { }

    public class SheetViewEventArgs : EventArgs
    {
        public SheetViewEventArgs(int row, int column) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
    }
    public delegate void SheetViewEventHandler(object sender, SheetViewEventArgs e);

    public class SheetView : ISupportInitialize
    {
        private readonly List<Row> rows = new List<Row>(), hdrRows = new List<Row>(), footRows = new List<Row>();
        private readonly List<Column> cols = new List<Column>(), hdrCols = new List<Column>();
        internal readonly Area Data;
        internal readonly List<CellRange> Selections = new List<CellRange>();
        internal readonly Dictionary<string, FunctionInfo> Functions = new Dictionary<string, FunctionInfo>(StringComparer.OrdinalIgnoreCase);
        internal bool Dirty;
        private int activeRow, activeCol;
        private object dataSource;

        public SheetView()
        {
            Data = new Area(this, rows, cols, true);
            Rows = new Rows(this, rows);
            Columns = new Columns(this, cols);
            Rows.Default.Height = 20;
            Columns.Default.Width = 60;
            ColumnHeader = new SheetHeader(new Area(this, hdrRows, cols, false), new Rows(this, hdrRows), Columns);
            ColumnHeader.AutoText = HeaderAutoText.Letters;
            RowHeader = new SheetHeader(new Area(this, rows, hdrCols, false), Rows, new Columns(this, hdrCols));
            RowHeader.Columns.Default.Width = 40;
            ColumnFooter = new SheetHeader(new Area(this, footRows, cols, false), new Rows(this, footRows), Columns);
            Reset();
        }

        public FpSpread Parent { get; internal set; }
        public string SheetName { get; set; } = "Sheet1";
        public object Tag { get; set; }
        private bool visible = true;
        // A hidden active sheet hands the activity to a visible one, as the grid does.
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                SheetView a = Parent?.ActiveSheet;
                if (a == null || a.visible) return;
                int i = value ? Parent.Sheets.L.IndexOf(this) : Parent.Sheets.L.FindIndex(x => x.visible);
                if (i >= 0) Parent.ActiveSheetIndex = i;
            }
        }
        public ReferenceStyle ReferenceStyle { get; set; }
        public OperationMode OperationMode { get; set; }
        public SelectionUnit SelectionUnit { get; set; }
        public SelectionPolicy SelectionPolicy { get; set; }
        public VisualStyles VisualStyles { get; set; }
        public SheetSkin ActiveSkin { get; set; }
        public GridLine HorizontalGridLine { get; set; }
        public GridLine VerticalGridLine { get; set; }
        public AlternatingRows AlternatingRows { get; } = new AlternatingRows();
        public StyleInfo SheetCornerStyle { get; } = new StyleInfo();
        public StyleInfo ColumnFooterSheetCornerStyle { get; } = new StyleInfo();
        public bool AutoUpdateNotes { get; set; }
        // FarPoint keeps the frozen rows above the scrolling viewport, so an unscrolled viewport
        // starts just below them, and designers store that top row before the frozen count. The
        // stand-in scrolls all rows together: such a top row is the unscrolled sheet, row 0 on top.
        public int FrozenRowCount { get => frozenRows; set { frozenRows = value; if (TopRow <= value) TopRow = 0; } }
        private int frozenRows;
        public int FrozenColumnCount { get; set; }
        public int FrozenTrailingRowCount { get; set; }
        public bool DataAutoCellTypes { get; set; } = true;
        public bool DataAutoHeadings { get; set; } = true;
        public bool DataAutoSizeColumns { get; set; } = true;

        public Cells Cells => new Cells(Data);
        public Rows Rows { get; }
        public Columns Columns { get; }
        public SheetHeader ColumnHeader { get; }
        public SheetHeader RowHeader { get; }
        public SheetHeader ColumnFooter { get; }
        public SheetModels Models => new SheetModels(this);
        public void BeginInit() { }
        public void EndInit() => Changed();

        public event SheetViewEventHandler CellChanged;
        public event SheetViewEventHandler RowChanged;

        public int RowCount
        {
            get => rows.Count;
            set
            {
                if (value > rows.Count) InsertRows(rows, Rows.Default, rows.Count, value - rows.Count);
                else if (value < rows.Count) DeleteRows(rows, value, rows.Count - value);
            }
        }
        public int ColumnCount
        {
            get => cols.Count;
            set
            {
                if (value > cols.Count) Columns.Add(cols.Count, value - cols.Count);
                else if (value < cols.Count) Columns.Remove(value, cols.Count - value);
            }
        }

        // Puts the sheet back to its initial state: one header row and column, an empty
        // 500 x 26 grid (designers leave the size unset when it is that).
        public void Reset()
        {
            rows.Clear(); cols.Clear(); hdrRows.Clear(); hdrCols.Clear(); footRows.Clear();
            Selections.Clear();
            dataSource = null;
            ColumnHeader.Rows.Add(0, 1);
            RowHeader.Columns.Add(0, 1);
            ColumnCount = 26;
            RowCount = 500;
            activeRow = activeCol = 0;
            Changed();
        }

        internal void Changed() => Parent?.Invalidate();

        internal void InsertRows(List<Row> list, Row def, int index, int count)
        {
            index = Math.Max(0, Math.Min(index, list.Count));
            for (int i = 0; i < count; i++) list.Insert(index, new Row { Owner = list, Def = def, Sheet = this });
            if (list == rows && activeRow >= index && rows.Count > count) activeRow += count;
            Dirty = true;
            Changed();
            if (list == rows) RowChanged?.Invoke(this, new SheetViewEventArgs(index, -1));   // rows added
        }

        internal void DeleteRows(List<Row> list, int index, int count)
        {
            if (index < 0 || index >= list.Count) return;
            count = Math.Min(count, list.Count - index);
            list.RemoveRange(index, count);
            if (list == rows)
            {
                if (activeRow >= index + count) activeRow -= count;
                else if (activeRow >= index) activeRow = Math.Min(index, rows.Count - 1);
                if (activeRow < 0) activeRow = 0;
                Selections.Clear();
            }
            Dirty = true;
            Changed();
            if (list == rows) RowChanged?.Invoke(this, new SheetViewEventArgs(index, -1));   // rows removed
        }

        public void AddRows(int row, int count) => InsertRows(rows, Rows.Default, row, count);
        public void RemoveRows(int row, int count) => DeleteRows(rows, row, count);

        public void SetValue(int row, int column, object value) => Data.SetValue(row, column, value);

        internal void AddSpanCell(int row, int column, int rowCount, int columnCount)
        {
            CellData d = Data.Get(row, column, true);
            d.RowSpan = rowCount; d.ColumnSpan = columnCount;
            Changed();
        }

        // Clears values (and, unless dataOnly, formatting) of a block of cells.
        public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
        {
            for (int i = row; i < row + rowCount && i < rows.Count; i++)
                for (int j = column; j < column + columnCount && j < cols.Count; j++)
                {
                    if (i < 0 || j < 0) continue;
                    if (dataOnly)
                    {
                        CellData d = Data.Get(i, j, false);
                        if (d != null) { d.Value = null; d.Formula = null; }
                        if (rows[i].Bound != null) Data.SetValue(i, j, null);
                    }
                    else rows[i].Data.Remove(cols[j]);
                }
            Dirty = true;
            Changed();
        }

        public void CopyRange(int fromRow, int fromColumn, int toRow, int toColumn, int rowCount, int columnCount, bool dataOnly)
        {
            var copy = new CellData[rowCount, columnCount];
            for (int i = 0; i < rowCount; i++)
                for (int j = 0; j < columnCount; j++)
                    copy[i, j] = Data.Get(fromRow + i, fromColumn + j, false)?.Copy();
            for (int i = 0; i < rowCount; i++)
                for (int j = 0; j < columnCount; j++)
                {
                    if (!Data.In(toRow + i, toColumn + j)) continue;
                    CellData src = copy[i, j] ?? new CellData();
                    if (dataOnly)
                    {
                        CellData d = Data.Get(toRow + i, toColumn + j, true);
                        d.Value = src.Value; d.Tag = src.Tag; d.Formula = src.Formula; d.HasResult = false;
                    }
                    else rows[toRow + i].Data[cols[toColumn + j]] = src;
                }
            Dirty = true;
            Changed();
        }

        /// <summary>
        /// This stub ignores showIndicator. The real sheet draws a sort indicator in the column
        /// header when it is true.
        /// </summary>
        public void SortRows(int column, bool ascending, bool showIndicator) =>
            SortRows(0, rows.Count, new[] { new SortInfo(column, ascending, Comparer.Default) });

        // Stable sort of count rows from row on, by the given columns in turn.
        public void SortRows(int row, int count, SortInfo[] sort)
        {
            count = Math.Min(count, rows.Count - row);
            if (row < 0 || count <= 1) return;
            var keyed = new List<KeyValuePair<object[], int>>();
            for (int i = 0; i < count; i++)
            {
                var k = new object[sort.Length];
                for (int j = 0; j < sort.Length; j++) k[j] = Data.Value(row + i, sort[j].Index);
                keyed.Add(new KeyValuePair<object[], int>(k, i));
            }
            keyed.Sort((x, y) =>
            {
                for (int j = 0; j < sort.Length; j++)
                {
                    int c = Compare(x.Key[j], y.Key[j], sort[j].Comparer);
                    if (c != 0) return sort[j].Ascending ? c : -c;
                }
                return x.Value.CompareTo(y.Value);
            });
            List<Row> old = rows.GetRange(row, count);
            for (int i = 0; i < count; i++) rows[row + i] = old[keyed[i].Value];
            Dirty = true;
            Changed();
        }

        private static int Compare(object x, object y, IComparer comparer)
        {
            if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
            if (IsNumber(x) && IsNumber(y)) return Convert.ToDouble(x).CompareTo(Convert.ToDouble(y));
            try { return (comparer ?? Comparer.Default).Compare(x, y); }
            catch (ArgumentException) { return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture); }
        }

        internal static bool IsNumber(object v) =>
            v is double || v is int || v is decimal || v is float || v is long || v is short || v is byte;

        // Width that shows the longest text of the column (header included).
        public float GetPreferredColumnWidth(int column) => PreferredWidth(column, int.MaxValue);

        private float PreferredWidth(int column, int maxRows)
        {
            using (var bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Font f = Parent?.Font ?? SystemFonts.DefaultFont;
                float w = 0;
                for (int i = 0; i < hdrRows.Count; i++) w = Math.Max(w, g.MeasureString(ColumnHeader.A.Text(i, column), f).Width);
                for (int i = 0; i < rows.Count && i < maxRows; i++) w = Math.Max(w, g.MeasureString(Data.Text(i, column), f).Width);
                return w + 6;
            }
        }

        // ---- active cell and selection ----
        internal int TopRow, LeftColumn;
        public int ActiveRowIndex { get => activeRow; set => SetActiveCell(value, activeCol); }
        public int ActiveColumnIndex { get => activeCol; set => SetActiveCell(activeRow, value); }
        public Cell ActiveCell => rows.Count == 0 || cols.Count == 0 ? null : Cells[activeRow, activeCol];
        public Row ActiveRow => activeRow >= 0 && activeRow < rows.Count ? rows[activeRow] : null;
        public void SetActiveCell(int row, int column)
        {
            activeRow = row; activeCol = column;
            Parent?.ActiveMoved(this);
            Changed();
        }
        public void SetActiveCell(int row, int column, bool clearSelection)
        {
            if (clearSelection) Selections.Clear();
            SetActiveCell(row, column);
        }
        public void AddSelection(int row, int column, int rowCount, int columnCount)
        {
            Selections.Add(new CellRange(row, column, rowCount, columnCount));
            Changed();
        }
        public void ClearSelection() { Selections.Clear(); Changed(); }
        public int SelectionCount => Selections.Count;

        // ---- data binding ----
        public object DataSource
        {
            get => dataSource;
            set
            {
                Unbind();
                dataSource = value;
                // This stub binds only a DataTable, a DataView or the first table of a DataSet.
                // Any other source leaves the sheet unbound. The real sheet also binds other list
                // sources.
                DataTable t = value as DataTable ?? (value as DataView)?.Table ?? ((value as DataSet)?.Tables.Count > 0 ? ((DataSet)value).Tables[0] : null);
                if (t == null) { Changed(); return; }
                IEnumerable src = value as DataView ?? (IEnumerable)t.Rows;
                ColumnCount = t.Columns.Count;
                for (int j = 0; j < t.Columns.Count; j++)
                {
                    cols[j].BoundIndex = j;
                    if (DataAutoHeadings) cols[j].Label = t.Columns[j].Caption;
                }
                rows.Clear();
                foreach (object o in src)
                {
                    DataRow dr = o as DataRow ?? (o as DataRowView)?.Row;
                    if (dr == null || dr.RowState == DataRowState.Deleted) continue;
                    Row r = Rows.New();
                    r.Bound = dr;
                    rows.Add(r);
                }
                if (DataAutoSizeColumns)
                    for (int j = 0; j < cols.Count; j++) cols[j].Width = Math.Max(40, PreferredWidth(j, 200));
                activeRow = 0;
                Selections.Clear();
                Dirty = true;
                Changed();
            }
        }

        // Drops bound rows and unbinds the columns.
        private void Unbind()
        {
            if (dataSource != null) rows.Clear();
            dataSource = null;
            foreach (Column c in cols) c.BoundIndex = -1;
        }

        // A new data model: no data, the model's size; column settings stay.
        internal void ApplyModel(DefaultSheetDataModel m)
        {
            Unbind();
            rows.Clear();
            ColumnCount = m.ColumnCount;
            RowCount = m.RowCount;
            activeRow = 0;
            Selections.Clear();
            m.Sheet = this;
        }

        public SheetView Clone()
        {
            var s = new SheetView { SheetName = SheetName, Tag = Tag, OperationMode = OperationMode };
            s.ColumnCount = cols.Count;
            s.RowCount = rows.Count;
            s.ColumnHeader.RowCount = hdrRows.Count;
            s.RowHeader.ColumnCount = hdrCols.Count;
            for (int j = 0; j < cols.Count; j++)
            {
                s.cols[j].Width = cols[j].Width; s.cols[j].Visible = cols[j].Visible; s.cols[j].CellType = cols[j].CellType;
                s.cols[j].Tag = cols[j].Tag; s.cols[j].locked = cols[j].locked;
            }
            for (int i = 0; i < rows.Count; i++)
            {
                s.rows[i].Height = rows[i].Height; s.rows[i].Visible = rows[i].Visible; s.rows[i].Tag = rows[i].Tag;
                s.rows[i].locked = rows[i].locked;
                for (int j = 0; j < cols.Count; j++)
                {
                    CellData d = Data.Get(i, j, false);
                    if (d != null) s.rows[i].Data[s.cols[j]] = d.Copy();
                    if (rows[i].Bound != null) s.Data.Get(i, j, true).Value = Data.Value(i, j);
                }
            }
            for (int i = 0; i < hdrRows.Count; i++)
                for (int j = 0; j < cols.Count; j++)
                {
                    CellData d = ColumnHeader.A.Get(i, j, false);
                    if (d != null) s.hdrRows[i].Data[s.cols[j]] = d.Copy();
                }
            foreach (var f in Functions) s.Functions[f.Key] = f.Value;
            return s;
        }

        // ---- user edits (raised by FpSpread) ----
        internal void RaiseCellChanged(int row, int column)
        {
            CellChanged?.Invoke(this, new SheetViewEventArgs(row, column));
            RowChanged?.Invoke(this, new SheetViewEventArgs(row, column));
        }

        // ---- formulas ----
        public void AddCustomFunction(FunctionInfo function)
        {
            Functions[function.Name] = function;
            Dirty = true;
        }

        public void RecalculateAll()
        {
            Dirty = false;
            ForEachFormula((a, i, j, d) => d.HasResult = false);
            ForEachFormula((a, i, j, d) => Calc(a, i, j, d));
            Changed();
        }

        private void ForEachFormula(Action<Area, int, int, CellData> f)
        {
            for (int i = 0; i < rows.Count; i++)
                for (int j = 0; j < cols.Count; j++)
                {
                    CellData d = Data.Get(i, j, false);
                    if (d?.Formula != null) f(Data, i, j, d);
                }
        }

        private bool calculating;
        internal object Calc(Area a, int r, int c, CellData d)
        {
            if (Dirty && !calculating)
            {
                Dirty = false;
                ForEachFormula((x, i, j, e) => e.HasResult = false);
            }
            if (d.HasResult) return d.Result;
            bool outer = !calculating;
            calculating = true;
            d.HasResult = true;
            d.Result = "#REF!";
            try { d.Result = new Evaluator(this, r, c).Run(d.Formula); }
            finally { if (outer) calculating = false; }
            return d.Result;
        }

        internal object RawValue(int r, int c) => Data.Value(r, c);

        // ---- Excel ----
        public bool OpenExcel(string fileName, int sheetIndex) => FarPoint.Excel.ExcelIO.OpenSheet(this, fileName, sheetIndex);
    }

    public class SheetModels
    {
        private readonly SheetView s;
        internal SheetModels(SheetView sheet) { s = sheet; }
        /// <summary>
        /// This stub takes only a DefaultSheetDataModel and silently ignores any other model. The
        /// real sheet uses whatever data model it is given.
        /// </summary>
        public ISheetDataModel Data { set { if (value is DefaultSheetDataModel m) s.ApplyModel(m); } }
    }
}

// Stand-in for the FarPoint Spread grid: only the members this program calls (the control).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FarPoint.Excel;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>
    /// Draws the active sheet of a collection of sheets in a WinForms control, together with its
    /// headers, scroll bars and a tab strip, and turns mouse, key and focus input into selection,
    /// scrolling, in-place editing and the events declared below. When a sheet is added to the
    /// collection, the collection gives it this control as its parent and calls SheetsChanged,
    /// which clamps the active index and discards any open editor. Painting, hit testing and editor
    /// placement all work out cell positions from DataRect and the sheet's TopRow and LeftColumn,
    /// so scrolling only changes those two values and then repaints. Only one TextBox or ComboBox
    /// editor exists at a time, as a child control: BeginEdit creates it, and EndEdit commits or
    /// discards its text, then removes and disposes it. Switching sheets and moving the active cell
    /// through MoveTo both call EndEdit first.
    /// </summary>
    public class SheetViewCollection : IEnumerable<SheetView>
    {
        private readonly FpSpread owner;
        internal readonly List<SheetView> L = new List<SheetView>();
        internal SheetViewCollection(FpSpread spread) { owner = spread; }
        public int Count => L.Count;
        public SheetView this[int index] => L[index];
        public void Add(SheetView sheet)
        {
            sheet.Parent = owner;
            L.Add(sheet);
            owner.SheetsChanged();
        }
        public void AddRange(SheetView[] sheets) { foreach (SheetView s in sheets) Add(s); }
        public void Clear()
        {
            foreach (SheetView s in L) s.Parent = null;
            L.Clear();
            owner.SheetsChanged();
        }
        public IEnumerator<SheetView> GetEnumerator() => L.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => L.GetEnumerator();
    }

    // The grid control: paints the active sheet with its headers, and lets the user select,
    // click and edit cells, raising the events below.
    public class FpSpread : Control, ISupportInitialize
    {
        private readonly HScrollBar hs = new HScrollBar();
        private readonly VScrollBar vs = new VScrollBar();
        private int activeIndex;
        private Control editor;
        private int editRow, editCol;
        private SheetView editSheet;
        private bool busy, comboOpen;
        private int anchorRow = -1, anchorCol = -1, dragRow, dragCol, resizeCol = -1, resizeRow = -1, resizeStart;
        private const int TabH = 20;

        public FpSpread()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            TabStop = true;
            Sheets = new SheetViewCollection(this);
            hs.Scroll += (s, e) => ScrollTo(-1, hs.Value);
            vs.Scroll += (s, e) => ScrollTo(vs.Value, -1);
            Controls.Add(hs);
            Controls.Add(vs);
        }

        public SheetViewCollection Sheets { get; }
        public string About { get; set; }
        public bool EditModePermanent { get; set; }
        public bool EditModeReplace { get; set; }
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        public TipAppearance TextTipAppearance { get; set; }
        public DefaultFocusIndicatorRenderer FocusRenderer { get; set; }
        public SelectionBlockOptions SelectionBlockOptions { get; set; }
        public bool RetainSelectionBlock { get; set; }
        public TabStripPolicy TabStripPolicy { get; set; }
        public bool TabStripInsertTab { get; set; }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public bool AllowUserZoom { get; set; }
        public bool AllowUserFormulas { get; set; }
        public VisualStyles VisualStyles { get; set; }

        public event CellClickEventHandler CellClick, CellDoubleClick;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EnterCellEventHandler EnterCell;
        public event LeaveCellEventHandler LeaveCell;
        public event EventHandler EditModeOn, EditModeOff;
        public event ChangeEventHandler Change;
        public event EditorNotifyEventHandler ComboCloseUp, ButtonClicked, EditChange;
        public event EditModeStartingEventHandler EditModeStarting;
        public event TopChangeEventHandler TopChange;
        public event LeftChangeEventHandler LeftChange;
        public event RowHeightChangedEventHandler RowHeightChanged;
        public event System.Windows.Forms.ColumnWidthChangedEventHandler ColumnWidthChanged;
        public event DialogKeyEventHandler DialogKey;

        public SheetView ActiveSheet
        {
            get => activeIndex >= 0 && activeIndex < Sheets.Count ? Sheets[activeIndex] : null;
            set { int i = Sheets.L.IndexOf(value); if (i >= 0) ActiveSheetIndex = i; }
        }
        public int ActiveSheetIndex
        {
            get => activeIndex;
            set { EndEdit(true); activeIndex = value; UpdateScroll(); Invalidate(); }
        }
        public object DataSource
        {
            get => ActiveSheet?.DataSource;
            set { if (ActiveSheet != null) ActiveSheet.DataSource = value; }
        }

        public void BeginInit() { }
        public void EndInit() => Invalidate();

        internal void SheetsChanged()
        {
            if (activeIndex >= Sheets.Count || activeIndex < 0) activeIndex = Math.Max(0, Sheets.Count - 1);
            EndEdit(false);
            Invalidate();
        }

        // ---- viewports (there is one) ----
        public void SetActiveViewport(int sheet, int rowViewport, int columnViewport) { }
        /// <summary>
        /// In this stub this always gives 0, because the stub keeps a single viewport; FarPoint
        /// Spread can split the sheet into several viewports and returns the index of the active
        /// one.
        /// </summary>
        public int GetActiveRowViewportIndex() => 0;
        public int GetActiveColumnViewportIndex() => 0;
        /// <summary>
        /// The viewport argument is ignored here and TopRow is set directly; in FarPoint Spread
        /// each viewport of a split sheet has its own top row.
        /// </summary>
        public void SetViewportTopRow(int sheet, int rowViewport, int row) { if (sheet < Sheets.Count) Sheets[sheet].TopRow = row; }
        public void SetViewportLeftColumn(int sheet, int columnViewport, int column) { if (sheet < Sheets.Count) Sheets[sheet].LeftColumn = column; }
        /// <summary>
        /// The cursor type is ignored in this stub, so the cursor applies to the whole control,
        /// where FarPoint Spread sets it only for the area that the type names; OnMouseMove also
        /// replaces it on every move.
        /// </summary>
        public void SetCursor(CursorType type, Cursor cursor) => Cursor = cursor;
        /// <summary>
        /// In this stub the vertical position is ignored and the row becomes the top row, and a
        /// horizontal position of Nearest leaves the columns unscrolled; FarPoint Spread places the
        /// cell at the positions it is given.
        /// </summary>
        public void ShowCell(int rowViewport, int columnViewport, int row, int column, VerticalPosition v, HorizontalPosition h)
        {
            SheetView s = ActiveSheet;
            if (s == null) return;
            ScrollTo(Math.Max(0, Math.Min(row, s.RowCount - 1)), h == HorizontalPosition.Nearest ? -1 : Math.Max(0, Math.Min(column, s.ColumnCount - 1)));
        }
        /// <summary>
        /// Both positions are ignored here, and Reveal only scrolls as far as needed to bring the
        /// active cell into view; FarPoint Spread uses the positions to place the cell.
        /// </summary>
        public void ShowActiveCell(VerticalPosition v, HorizontalPosition h)
        {
            if (ActiveSheet != null) Reveal(ActiveSheet);
        }
        public void ShowColumn(int columnViewport, int column, HorizontalPosition h)
        {
            SheetView s = ActiveSheet;
            if (s == null || column < 0 || column >= s.ColumnCount) return;
            Rectangle d = DataRect(s);
            int left = Math.Min(s.LeftColumn, column);
            while (left < column && Offset(s.Columns.L, left, column + 1, c => (int)c.Width, c => c.Visible) > d.Width) left++;
            ScrollTo(-1, left);
        }
        public Rectangle GetCellRectangle(int rowViewport, int columnViewport, int row, int column)
        {
            SheetView s = ActiveSheet;
            if (s == null) return Rectangle.Empty;
            Rectangle d = DataRect(s);
            return new Rectangle(d.X + Offset(s.Columns.L, s.LeftColumn, column, c => (int)c.Width, c => c.Visible),
                d.Y + Offset(s.Rows.L, s.TopRow, row, r => (int)r.Height, r => r.Visible),
                column < s.ColumnCount ? (int)s.Columns[column].Width : 0, row < s.RowCount ? (int)s.Rows[row].Height : 0);
        }

        public int GetViewportTopRow(int viewport) => ActiveSheet?.TopRow ?? 0;
        public int GetViewportLeftColumn(int viewport) => ActiveSheet?.LeftColumn ?? 0;

        // ---- Excel ----
        public bool SaveExcel(string fileName) => SaveExcel(fileName, ExcelSaveFlags.NoFlagsSet);
        public bool SaveExcel(string fileName, ExcelSaveFlags flags) { EndEdit(true); return ExcelIO.Save(Sheets, fileName, flags); }
        public bool SaveExcel(string fileName, IncludeHeaders headers) => SaveExcel(fileName, ExcelIO.Flags(headers));
        public bool SaveExcel(Stream stream) { EndEdit(true); ExcelIO.Save(Sheets, stream, ExcelSaveFlags.NoFlagsSet); return true; }
        public bool OpenExcel(Stream stream) { EndEdit(false); ExcelIO.Open(this, stream); return true; }
        public bool OpenExcel(string fileName) => OpenExcel(fileName, ExcelOpenFlags.NoFlagsSet);
        /// <summary>
        /// The open flags are ignored in this stub, and the file is read with the defaults through
        /// the stream overload; FarPoint Spread applies the flags while opening.
        /// </summary>
        public bool OpenExcel(string fileName, ExcelOpenFlags flags)
        {
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) return OpenExcel(fs);
        }

        // ---- layout ----
        private static int Sum<T>(List<T> l, Func<T, int> size, Func<T, bool> visible)
        {
            int n = 0;
            foreach (T x in l) if (visible(x)) n += size(x);
            return n;
        }
        private static int Offset<T>(List<T> l, int first, int to, Func<T, int> size, Func<T, bool> visible)
        {
            int n = 0;
            for (int i = first; i < to && i < l.Count; i++) if (visible(l[i])) n += size(l[i]);
            for (int i = to; i < first && i < l.Count; i++) if (visible(l[i])) n -= size(l[i]);
            return n;
        }
        private bool Tabs => Sheets.Count > 1 || TabStripPolicy == TabStripPolicy.Always;
        private Rectangle DataRect(SheetView s)
        {
            int x = Sum(s.RowHeader.Columns.L, c => (int)c.Width, c => c.Visible);
            int y = Sum(s.ColumnHeader.Rows.L, r => (int)r.Height, r => r.Visible);
            int w = ClientSize.Width - (vs.Visible ? vs.Width : 0), h = ClientSize.Height - (hs.Visible ? hs.Height : 0) - (Tabs ? TabH : 0);
            return new Rectangle(x, y, Math.Max(0, w - x), Math.Max(0, h - y));
        }

        // Visible items from first on that fit in length: index, start, size.
        private static List<int[]> Visible<T>(List<T> l, int first, int start, int length, Func<T, int> size, Func<T, bool> visible)
        {
            var r = new List<int[]>();
            int p = start;
            for (int i = Math.Max(0, first); i < l.Count && p < start + length; i++)
                if (visible(l[i])) { int s = size(l[i]); r.Add(new[] { i, p, s }); p += s; }
            return r;
        }

        private void UpdateScroll()
        {
            SheetView s = ActiveSheet;
            if (s == null) { hs.Visible = vs.Visible = false; return; }
            Rectangle d = DataRect(s);
            int tab = Tabs ? TabH : 0;
            bool needV = Sum(s.Rows.L, r => (int)r.Height, r => r.Visible) > d.Height || s.TopRow > 0;
            bool needH = Sum(s.Columns.L, c => (int)c.Width, c => c.Visible) > d.Width || s.LeftColumn > 0;
            vs.Visible = VerticalScrollBarPolicy == ScrollBarPolicy.AsNeeded && needV;
            hs.Visible = HorizontalScrollBarPolicy == ScrollBarPolicy.AsNeeded && needH;
            int sw = SystemInformation.VerticalScrollBarWidth, sh = SystemInformation.HorizontalScrollBarHeight;
            vs.SetBounds(ClientSize.Width - sw, 0, sw, Math.Max(0, ClientSize.Height - tab - (hs.Visible ? sh : 0)));
            hs.SetBounds(0, ClientSize.Height - tab - sh, Math.Max(0, ClientSize.Width - (vs.Visible ? sw : 0)), sh);
            d = DataRect(s);
            vs.Maximum = Math.Max(0, s.RowCount - 1);
            vs.LargeChange = Math.Max(1, d.Height / Math.Max(1, (int)s.Rows.Default.Height));
            vs.Maximum = Math.Max(0, s.RowCount - 1) + vs.LargeChange - 1;
            vs.Value = Math.Max(0, Math.Min(s.TopRow, s.RowCount - 1));
            hs.LargeChange = Math.Max(1, d.Width / Math.Max(1, (int)s.Columns.Default.Width));
            hs.Maximum = Math.Max(0, s.ColumnCount - 1) + hs.LargeChange - 1;
            hs.Value = Math.Max(0, Math.Min(s.LeftColumn, s.ColumnCount - 1));
        }

        private void ScrollTo(int top, int left)
        {
            SheetView s = ActiveSheet;
            if (s == null) return;
            if (top >= 0 && top != s.TopRow)
            {
                int old = s.TopRow;
                s.TopRow = top;
                TopChange?.Invoke(this, new TopChangeEventArgs());
            }
            if (left >= 0 && left != s.LeftColumn)
            {
                int old = s.LeftColumn;
                s.LeftColumn = left;
                LeftChange?.Invoke(this, new LeftChangeEventArgs());
            }
            PlaceEditor();
            Invalidate();
        }

        // Scrolls so that the active cell is in view.
        private void Reveal(SheetView s)
        {
            Rectangle d = DataRect(s);
            int top = s.TopRow, left = s.LeftColumn;
            if (s.ActiveRowIndex < top) top = s.ActiveRowIndex;
            else
                while (top < s.ActiveRowIndex && Offset(s.Rows.L, top, s.ActiveRowIndex + 1, r => (int)r.Height, r => r.Visible) > d.Height) top++;
            if (s.ActiveColumnIndex < left) left = s.ActiveColumnIndex;
            else
                while (left < s.ActiveColumnIndex && Offset(s.Columns.L, left, s.ActiveColumnIndex + 1, c => (int)c.Width, c => c.Visible) > d.Width) left++;
            ScrollTo(Math.Max(0, top), Math.Max(0, left));
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateScroll(); PlaceEditor(); }

        // ---- painting ----
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            SheetView s = ActiveSheet;
            if (s != null)
            {
                UpdateScroll();
                Rectangle d = DataRect(s);
                var rows = Visible(s.Rows.L, s.TopRow, d.Y, d.Height, r => (int)r.Height, r => r.Visible);
                var cols = Visible(s.Columns.L, s.LeftColumn, d.X, d.Width, c => (int)c.Width, c => c.Visible);
                Color grid = s.ActiveSkin?.GridLineColor ?? s.HorizontalGridLine?.Color ?? Color.LightGray;
                g.SetClip(d);
                DrawArea(g, s, s.Data, rows, cols, grid, false);
                g.SetClip(new Rectangle(d.X, 0, d.Width, d.Y));
                DrawArea(g, s, s.ColumnHeader.A, Visible(s.ColumnHeader.Rows.L, 0, 0, d.Y, r => (int)r.Height, r => r.Visible), cols, Color.Gray, true);
                g.SetClip(new Rectangle(0, d.Y, d.X, d.Height));
                DrawArea(g, s, s.RowHeader.A, rows, Visible(s.RowHeader.Columns.L, 0, 0, d.X, c => (int)c.Width, c => c.Visible), Color.Gray, true);
                g.ResetClip();
                if (d.X > 0 && d.Y > 0)
                {
                    g.FillRectangle(SystemBrushes.Control, 0, 0, d.X, d.Y);
                    g.DrawRectangle(Pens.Gray, 0, 0, d.X - 1, d.Y - 1);
                }
            }
            if (Tabs)
            {
                int x = 2, y = ClientSize.Height - TabH;
                g.FillRectangle(SystemBrushes.Control, 0, y, ClientSize.Width, TabH);
                for (int i = 0; i < Sheets.Count; i++)
                {
                    int w = (int)g.MeasureString(Sheets[i].SheetName, Font).Width + 12;
                    g.FillRectangle(i == activeIndex ? Brushes.White : SystemBrushes.ControlLight, x, y, w, TabH - 2);
                    g.DrawRectangle(Pens.Gray, x, y, w, TabH - 2);
                    g.DrawString(Sheets[i].SheetName, Font, Brushes.Black, x + 6, y + 3);
                    x += w;
                }
            }
        }

        // Maps each visible cell to the cell that spans over it (or itself).
        private static Dictionary<long, long> SpanMap(Area a)
        {
            var map = new Dictionary<long, long>();
            var colIndex = new Dictionary<Column, int>();
            for (int j = 0; j < a.C.Count; j++) colIndex[a.C[j]] = j;
            for (int i = 0; i < a.R.Count; i++)
                foreach (KeyValuePair<Column, CellData> kv in a.R[i].Data)
                {
                    if ((kv.Value.RowSpan <= 1 && kv.Value.ColumnSpan <= 1) || !colIndex.TryGetValue(kv.Key, out int j)) continue;
                    for (int r = i; r < i + kv.Value.RowSpan && r < a.R.Count; r++)
                        for (int c = j; c < j + kv.Value.ColumnSpan && c < a.C.Count; c++)
                            map[((long)r << 32) | (uint)c] = ((long)i << 32) | (uint)j;
                }
            return map;
        }

        private void DrawArea(Graphics g, SheetView s, Area a, List<int[]> rows, List<int[]> cols, Color grid, bool header)
        {
            var map = SpanMap(a);
            var rects = new Dictionary<long, Rectangle>();
            var order = new List<long>();
            foreach (int[] r in rows)
                foreach (int[] c in cols)
                {
                    long k = ((long)r[0] << 32) | (uint)c[0];
                    if (map.TryGetValue(k, out long anchor)) k = anchor;
                    var rc = new Rectangle(c[1], r[1], c[2], r[2]);
                    if (rects.TryGetValue(k, out Rectangle old)) rects[k] = Rectangle.Union(old, rc);
                    else { rects[k] = rc; order.Add(k); }
                }
            bool rowMode = s.OperationMode == OperationMode.RowMode || s.OperationMode == OperationMode.SingleSelect
                || s.OperationMode == OperationMode.ReadOnly && s.SelectionUnit == SelectionUnit.Row || s.SelectionUnit == SelectionUnit.Row;
            using (var gp = new Pen(grid))
                foreach (long k in order)
                {
                    int r = (int)(k >> 32), c = (int)(uint)k;
                    Rectangle rc = rects[k];
                    CellData d = a.Get(r, c, false);
                    string text = a.Text(r, c);
                    Color back = d?.BackColor ?? Color.Empty;
                    if (header)
                    {
                        if (text == "" && d?.Value == null)
                        {
                            HeaderAutoText auto = a == s.ColumnHeader.A ? s.ColumnHeader.AutoText : s.RowHeader.AutoText;
                            bool last = a == s.ColumnHeader.A ? r == a.R.Count - 1 : c == a.C.Count - 1;
                            if (last && auto != HeaderAutoText.Blank)
                                text = auto == HeaderAutoText.Letters && a == s.ColumnHeader.A ? Evaluator.ColName(c) : ((a == s.ColumnHeader.A ? c : r) + 1).ToString();
                        }
                        Fill(g, back.IsEmpty ? SystemColors.Control : back, rc);
                        g.DrawRectangle(gp, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                    }
                    else
                    {
                        if (back.IsEmpty) back = a.R[r].BackColor;
                        if (back.IsEmpty && s.AlternatingRows.L.Count > 0) back = s.AlternatingRows.L[r % s.AlternatingRows.L.Count].BackColor;
                        if (back.IsEmpty) back = SystemColors.Window;
                        bool sel = rowMode && r == s.ActiveRowIndex || InSelection(s, r, c);
                        Fill(g, sel ? Blend(back, SystemColors.Highlight) : back, rc);
                        g.DrawLine(gp, rc.Right - 1, rc.Y, rc.Right - 1, rc.Bottom - 1);
                        g.DrawLine(gp, rc.X, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                    }
                    BaseCellType t = a.TypeOf(r, c);
                    Font f = d?.Font ?? (header ? null : a.C[c].Font) ?? Font;
                    Color fore = d == null || d.ForeColor.IsEmpty ? ForeColor : d.ForeColor;
                    var inner = Rectangle.Inflate(rc, -2, -1);
                    if (t is CheckBoxCellType)
                    {
                        int sz = Math.Min(13, Math.Min(rc.Width, rc.Height) - 2);
                        ControlPaint.DrawCheckBox(g, rc.X + (rc.Width - sz) / 2, rc.Y + (rc.Height - sz) / 2, sz, sz,
                            CheckBoxCellType.IsChecked(a.Value(r, c)) ? ButtonState.Checked : ButtonState.Normal);
                    }
                    else if (text != "")
                    {
                        CellHorizontalAlignment h = d?.HAlign ?? (header ? CellHorizontalAlignment.General : a.C[c].HorizontalAlignment);
                        CellVerticalAlignment v = d?.VAlign ?? (a.R[r].VerticalAlignment != CellVerticalAlignment.General ? a.R[r].VerticalAlignment : a.C[c].VerticalAlignment);
                        if (h == CellHorizontalAlignment.General)
                            h = header ? CellHorizontalAlignment.Center : SheetView.IsNumber(a.Value(r, c)) || t is NumberCellType ? CellHorizontalAlignment.Right : CellHorizontalAlignment.Left;
                        using (var sf = new StringFormat { Trimming = StringTrimming.EllipsisCharacter })
                        using (var b = new SolidBrush(fore))
                        {
                            sf.Alignment = h == CellHorizontalAlignment.Right ? StringAlignment.Far : h == CellHorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
                            sf.LineAlignment = v == CellVerticalAlignment.Top ? StringAlignment.Near : v == CellVerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
                            g.DrawString(text, f, b, inner, sf);
                        }
                    }
                    if (!header && r == s.ActiveRowIndex && c == s.ActiveColumnIndex && Focused | editor != null)
                        using (var p = new Pen(Color.Black, 2)) g.DrawRectangle(p, rc.X + 1, rc.Y + 1, rc.Width - 3, rc.Height - 3);
                }
        }

        private static void Fill(Graphics g, Color c, Rectangle rc)
        {
            using (var b = new SolidBrush(c)) g.FillRectangle(b, rc);
        }

        private static Color Blend(Color a, Color b) => Color.FromArgb((a.R * 2 + b.R) / 3, (a.G * 2 + b.G) / 3, (a.B * 2 + b.B) / 3);

        private static bool InSelection(SheetView s, int r, int c)
        {
            foreach (CellRange x in s.Selections)
                if ((x.Row < 0 || r >= x.Row && r < x.Row + x.RowCount) && (x.Column < 0 || c >= x.Column && c < x.Column + x.ColumnCount))
                    return true;
            return false;
        }

        // ---- hit testing ----
        // Kind: 0 none, 1 data, 2 column header, 3 row header, 4 corner, 5 tab strip.
        private int Hit(Point p, out int row, out int col)
        {
            row = col = -1;
            SheetView s = ActiveSheet;
            if (Tabs && p.Y >= ClientSize.Height - TabH)
            {
                int x = 2;
                using (Graphics g = CreateGraphics())
                    for (int i = 0; i < Sheets.Count; i++)
                    {
                        int w = (int)g.MeasureString(Sheets[i].SheetName, Font).Width + 12;
                        if (p.X >= x && p.X < x + w) { col = i; return 5; }
                        x += w;
                    }
                return 0;
            }
            if (s == null) return 0;
            Rectangle d = DataRect(s);
            row = Find(p.Y < d.Y ? Visible(s.ColumnHeader.Rows.L, 0, 0, d.Y, r => (int)r.Height, r => r.Visible)
                : Visible(s.Rows.L, s.TopRow, d.Y, d.Height, r => (int)r.Height, r => r.Visible), p.Y);
            col = Find(p.X < d.X ? Visible(s.RowHeader.Columns.L, 0, 0, d.X, c => (int)c.Width, c => c.Visible)
                : Visible(s.Columns.L, s.LeftColumn, d.X, d.Width, c => (int)c.Width, c => c.Visible), p.X);
            if (row < 0 || col < 0) return 0;
            int kind = p.Y < d.Y ? (p.X < d.X ? 4 : 2) : p.X < d.X ? 3 : 1;
            if (kind == 1 && SpanMap(s.Data).TryGetValue(((long)row << 32) | (uint)col, out long a)) { row = (int)(a >> 32); col = (int)(uint)a; }
            return kind;
        }
        private static int Find(List<int[]> l, int p)
        {
            foreach (int[] x in l) if (p >= x[1] && p < x[1] + x[2]) return x[0];
            return -1;
        }

        // ---- mouse ----
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused && editor == null) Focus();
            SheetView s = ActiveSheet;
            int kind = Hit(e.Location, out int row, out int col);
            if (kind == 5) { ActiveSheetIndex = col; return; }
            if (s == null || kind == 0) return;
            if (kind == 2 && e.Button == MouseButtons.Left)
            {
                Rectangle rc = GetCellRectangle(0, 0, 0, col);
                if (Math.Abs(e.X - rc.Right) <= 3 || Math.Abs(e.X - rc.Left) <= 3)
                {
                    resizeCol = Math.Abs(e.X - rc.Right) <= 3 ? col : col - 1;
                    if (resizeCol >= 0) { resizeStart = e.X; return; }
                }
            }
            if (kind == 3 && e.Button == MouseButtons.Left)
            {
                Rectangle rc = GetCellRectangle(0, 0, row, 0);
                if (Math.Abs(e.Y - rc.Bottom) <= 3) { resizeRow = row; resizeStart = e.Y; return; }
            }
            if (kind == 1 || kind == 3)
            {
                int c = kind == 3 ? Math.Max(0, s.ActiveColumnIndex) : col;
                if (!MoveTo(s, row, c)) return;
                anchorRow = dragRow = row; anchorCol = dragCol = c;
                Select(s, kind == 3 ? new CellRange(row, -1, 1, -1) : SelRange(s, row, c, row, c));
            }
            else if (kind == 2)
            {
                anchorRow = -1;
                if (s.RowCount > 0 && s.OperationMode != OperationMode.RowMode && s.OperationMode != OperationMode.SingleSelect)
                    Select(s, new CellRange(-1, col, -1, 1));
            }
            var args = new CellClickEventArgs(null, row, col, e.X, e.Y, e.Button, kind == 2 || kind == 4, kind == 3 || kind == 4);
            CellClick?.Invoke(this, args);
            if (kind == 1 && e.Button == MouseButtons.Left && !args.Cancel && Editable(s, row, col))
            {
                BaseCellType t = s.Data.TypeOf(row, col);
                if (t is CheckBoxCellType)
                {
                    s.Data.SetValue(row, col, !CheckBoxCellType.IsChecked(s.Data.Value(row, col)));
                    ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(row, col));
                    Changed(s, row, col);
                }
                else if (t is ComboBoxCellType || EditModePermanent) BeginEdit(null);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SheetView s = ActiveSheet;
            if (s == null) return;
            if (resizeCol >= 0 && e.Button == MouseButtons.Left)
            {
                s.Columns[resizeCol].Width = Math.Max(4, s.Columns[resizeCol].Width + e.X - resizeStart);
                resizeStart = e.X;
                return;
            }
            if (resizeRow >= 0 && e.Button == MouseButtons.Left)
            {
                s.Rows[resizeRow].Height = Math.Max(4, s.Rows[resizeRow].Height + e.Y - resizeStart);
                resizeStart = e.Y;
                return;
            }
            int kind = Hit(e.Location, out int row, out int col);
            if (e.Button == MouseButtons.Left && anchorRow >= 0 && kind == 1 && (row != dragRow || col != dragCol)
                && s.SelectionPolicy != SelectionPolicy.Single && s.OperationMode == OperationMode.Normal)
            {
                dragRow = row; dragCol = col;
                Select(s, SelRange(s, anchorRow, anchorCol, row, col));
            }
            Cursor = kind == 2 && IsBorder(e.X, col) ? Cursors.VSplit : Cursors.Default;
        }
        private bool IsBorder(int x, int col)
        {
            Rectangle rc = GetCellRectangle(0, 0, 0, col);
            return Math.Abs(x - rc.Right) <= 3 || Math.Abs(x - rc.Left) <= 3 && col > 0;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (resizeCol >= 0) { ColumnWidthChanged?.Invoke(this, new System.Windows.Forms.ColumnWidthChangedEventArgs(resizeCol)); resizeCol = -1; PlaceEditor(); }
            if (resizeRow >= 0) { RowHeightChanged?.Invoke(this, new RowHeightChangedEventArgs()); resizeRow = -1; PlaceEditor(); }
            anchorRow = -1;
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            SheetView s = ActiveSheet;
            int kind = Hit(e.Location, out int row, out int col);
            if (s == null || kind == 0 || kind == 5) return;
            var args = new CellClickEventArgs(null, row, col, e.X, e.Y, e.Button, kind == 2 || kind == 4, kind == 3 || kind == 4);
            CellDoubleClick?.Invoke(this, args);
            if (kind == 1 && !args.Cancel && editor == null && row == s.ActiveRowIndex && col == s.ActiveColumnIndex
                && !(s.Data.TypeOf(row, col) is CheckBoxCellType))
                BeginEdit(null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SheetView s = ActiveSheet;
            if (s != null) ScrollTo(Math.Max(0, Math.Min(s.RowCount - 1, s.TopRow - Math.Sign(e.Delta) * 3)), -1);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        // Focus moving to another control of the form ends the edit; a dialog opened from a cell leaves it open.
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); EndEdit(true, false); }

        // ---- selection and moving ----
        private static CellRange SelRange(SheetView s, int r1, int c1, int r2, int c2)
        {
            int r = Math.Min(r1, r2), rc = Math.Abs(r1 - r2) + 1;
            if (s.SelectionUnit == SelectionUnit.Row || s.OperationMode == OperationMode.RowMode || s.OperationMode == OperationMode.SingleSelect)
                return new CellRange(r, -1, rc, -1);
            return new CellRange(r, Math.Min(c1, c2), rc, Math.Abs(c1 - c2) + 1);
        }

        private void Select(SheetView s, CellRange range)
        {
            s.Selections.Clear();
            s.Selections.Add(range);
            Invalidate();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(null, range));
        }

        // Makes (row, col) the active cell as the user does: LeaveCell (cancelable), then EnterCell.
        private bool MoveTo(SheetView s, int row, int col)
        {
            if (row < 0 || col < 0 || row >= s.RowCount || col >= s.ColumnCount) return false;
            int or = s.ActiveRowIndex, oc = s.ActiveColumnIndex;
            if (row == or && col == oc) return true;
            EndEdit(true);
            var leave = new LeaveCellEventArgs(or, oc);
            LeaveCell?.Invoke(this, leave);
            if (leave.Cancel) return false;
            busy = true;
            s.SetActiveCell(row, col);
            busy = false;
            Reveal(s);
            EnterCell?.Invoke(this, new EnterCellEventArgs(s.ActiveRowIndex, s.ActiveColumnIndex));
            if (EditModePermanent && editor == null) BeginEdit(null);
            return true;
        }

        // Called by the sheet when code moves the active cell.
        internal void ActiveMoved(SheetView s)
        {
            if (busy || s != ActiveSheet) return;
            if (editor != null && (editRow != s.ActiveRowIndex || editCol != s.ActiveColumnIndex))
            {
                EndEdit(true);
                if (EditModePermanent) BeginEdit(null);
            }
        }

        // Code that writes the cell being edited (a picker) shows its value in the editor, so ending the edit keeps it.
        internal void Written(SheetView s, int r, int c)
        {
            if (editor is TextBox tb && editSheet == s && editRow == r && editCol == c)
            {
                tb.Text = EditText(s, r, c);
                tb.SelectionStart = tb.Text.Length;
            }
        }

        // What the editor shows for a cell: a number unformatted, anything else as the cell shows it.
        private static string EditText(SheetView s, int r, int c) =>
            s.Data.TypeOf(r, c) is NumberCellType && s.Data.Value(r, c) != null ? Convert.ToString(s.Data.Value(r, c)) : s.Data.Text(r, c);

        private void Step(SheetView s, int dr, int dc)
        {
            int r = s.ActiveRowIndex, c = s.ActiveColumnIndex;
            do { r += dr; } while (dr != 0 && r >= 0 && r < s.RowCount && !s.Rows[r].Visible);
            do { c += dc; } while (dc != 0 && c >= 0 && c < s.ColumnCount && !s.Columns[c].Visible);
            if (r < 0 || c < 0 || r >= s.RowCount || c >= s.ColumnCount) return;
            if (MoveTo(s, r, c)) Select(s, SelRange(s, r, c, r, c));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: return true;
            }
            return base.IsInputKey(keyData);
        }

        // A typed character goes to the cell (OnKeyPress starts its editor), not to a menu's mnemonic.
        protected override bool IsInputChar(char charCode) => !char.IsControl(charCode) || base.IsInputChar(charCode);

        protected override bool ProcessDialogKey(Keys keyData)
        {
            SheetView s = ActiveSheet;
            Keys k = keyData & Keys.KeyCode;
            if (s == null || k != Keys.Enter && k != Keys.Tab && k != Keys.Escape) return base.ProcessDialogKey(keyData);
            if (editor is ComboBox open && open.DroppedDown) { open.DroppedDown = false; return true; }
            if (k == Keys.Escape && editor != null) { EndEdit(false); return true; }
            int r = s.ActiveRowIndex, c = s.ActiveColumnIndex;
            if (editor != null) EndEdit(true);
            var args = new DialogKeyEventArgs(keyData);
            DialogKey?.Invoke(this, args);
            if (args.Handled || r != s.ActiveRowIndex || c != s.ActiveColumnIndex || s != ActiveSheet)
            {
                if (EditModePermanent && editor == null && s == ActiveSheet) BeginEdit(null);
                return true;
            }
            if (k == Keys.Escape) return base.ProcessDialogKey(keyData);
            if (k == Keys.Tab) Step(s, 0, (keyData & Keys.Shift) != 0 ? -1 : 1);
            else Step(s, 1, 0);
            if (EditModePermanent && editor == null) BeginEdit(null);
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            SheetView s = ActiveSheet;
            if (s == null || e.Handled) return;
            switch (e.KeyCode)
            {
                case Keys.Up: Step(s, -1, 0); break;
                case Keys.Down: Step(s, 1, 0); break;
                case Keys.Left: Step(s, 0, -1); break;
                case Keys.Right: Step(s, 0, 1); break;
                case Keys.PageDown: Step(s, Math.Max(1, vs.LargeChange), 0); break;
                case Keys.PageUp: Step(s, -Math.Min(s.ActiveRowIndex, Math.Max(1, vs.LargeChange)), 0); break;
                case Keys.F2: BeginEdit(null); break;
                case Keys.Space:
                    if (s.Data.TypeOf(s.ActiveRowIndex, s.ActiveColumnIndex) is CheckBoxCellType && Editable(s, s.ActiveRowIndex, s.ActiveColumnIndex))
                    {
                        int r = s.ActiveRowIndex, c = s.ActiveColumnIndex;
                        s.Data.SetValue(r, c, !CheckBoxCellType.IsChecked(s.Data.Value(r, c)));
                        ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(r, c));
                        Changed(s, r, c);
                        e.Handled = true;
                    }
                    break;
                case Keys.Delete:
                    if (Editable(s, s.ActiveRowIndex, s.ActiveColumnIndex))
                    {
                        s.Data.SetValue(s.ActiveRowIndex, s.ActiveColumnIndex, null);
                        Changed(s, s.ActiveRowIndex, s.ActiveColumnIndex);
                    }
                    break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            bool check = ActiveSheet?.ActiveCell?.CellType is CheckBoxCellType;
            if (!e.Handled && editor == null && !char.IsControl(e.KeyChar) && !(check && e.KeyChar == ' '))
            {
                BeginEdit(e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        // ---- editing ----
        private static bool Editable(SheetView s, int r, int c) =>
            r >= 0 && c >= 0 && r < s.RowCount && c < s.ColumnCount && !s.Data.Locked(r, c)
            && (s.OperationMode == OperationMode.Normal || s.OperationMode == OperationMode.RowMode);

        public bool EditMode
        {
            get => editor != null;
            set { if (value) BeginEdit(null); else EndEdit(true); }
        }

        private void BeginEdit(string typed)
        {
            SheetView s = ActiveSheet;
            if (s == null || editor != null) return;
            int r = s.ActiveRowIndex, c = s.ActiveColumnIndex;
            if (!Editable(s, r, c)) return;
            BaseCellType t = s.Data.TypeOf(r, c);
            if (t is CheckBoxCellType) return;
            var starting = new EditModeStartingEventArgs();
            EditModeStarting?.Invoke(this, starting);
            if (starting.Cancel || editor != null || s.ActiveRowIndex != r || s.ActiveColumnIndex != c) return;
            editSheet = s; editRow = r; editCol = c;
            if (t is ComboBoxCellType cb)
            {
                var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                box.Items.AddRange(cb.Items);
                box.SelectedIndex = cb.IndexOf(s.Data.Value(r, c)) < box.Items.Count ? cb.IndexOf(s.Data.Value(r, c)) : -1;
                box.SelectionChangeCommitted += (o, e) => EditChange?.Invoke(this, new EditorNotifyEventArgs(editRow, editCol));
                box.DropDown += (o, e) => comboOpen = true;
                box.DropDownClosed += (o, e) => CloseUp(box);
                editor = box;
            }
            else
            {
                var tb = new TextBox { BorderStyle = BorderStyle.None, Text = typed ?? EditText(s, r, c) };
                if (s.Data.Get(r, c, false)?.Formula != null && typed == null) tb.Text = "=" + s.Data.Get(r, c, false).Formula;
                if (t is TextCellType tt && tt.MaxLength > 0) tb.MaxLength = tt.MaxLength;
                tb.TextChanged += (o, e) => EditChange?.Invoke(this, new EditorNotifyEventArgs(editRow, editCol));
                tb.KeyDown += (o, e) =>
                {
                    if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;
                    e.Handled = true;
                    int dr = e.KeyCode == Keys.Up ? -1 : 1;
                    BeginInvoke((Action)(() => Step(ActiveSheet, dr, 0)));
                };
                editor = tb;
            }
            editor.Font = s.Data.Get(r, c, false)?.Font ?? s.Columns[c].Font ?? Font;
            Controls.Add(editor);
            PlaceEditor();
            editor.Focus();
            if (editor is TextBox box2)
            {
                if (typed != null || !EditModeReplace) box2.SelectionStart = box2.Text.Length;
                else box2.SelectAll();
            }
            EditModeOn?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        private void CloseUp(Control box)
        {
            if (!comboOpen) return;
            comboOpen = false;
            ComboCloseUp?.Invoke(this, new EditorNotifyEventArgs(editRow, editCol));
        }

        private void PlaceEditor()
        {
            if (editor == null) return;
            Rectangle rc = GetCellRectangle(0, 0, editRow, editCol);
            CellData d = editSheet.Data.Get(editRow, editCol, false);
            if (d != null && d.ColumnSpan > 1)
                rc.Width = Offset(editSheet.Columns.L, editCol, editCol + d.ColumnSpan, x => (int)x.Width, x => x.Visible);
            editor.SetBounds(rc.X + 2, rc.Y + Math.Max(1, (rc.Height - editor.PreferredSize.Height) / 2), Math.Max(10, rc.Width - 4), Math.Max(10, rc.Height - 4));
        }

        private void EndEdit(bool commit, bool refocus = true)
        {
            if (editor == null) return;
            CloseUp(editor);
            Control ed = editor;
            editor = null;
            SheetView s = editSheet;
            int r = editRow, c = editCol;
            if (commit && s != null && s.Data.In(r, c))
            {
                object old = s.Data.Value(r, c);
                string oldFormula = s.Data.Get(r, c, false)?.Formula;
                if (ed is ComboBox box && s.Data.TypeOf(r, c) is ComboBoxCellType cb)
                {
                    if (box.SelectedIndex >= 0) s.Data.SetValue(r, c, cb.ValueAt(box.SelectedIndex));
                }
                else if (ed.Text.StartsWith("=") && ed.Text.Length > 1)
                {
                    CellData d = s.Data.Get(r, c, true);
                    d.Formula = ed.Text.Substring(1);
                    d.HasResult = false;
                    s.Dirty = true;
                }
                // a number cell takes no letters: text that is not a number leaves its value
                else if (!(s.Data.TypeOf(r, c) is NumberCellType) || ed.Text.Trim() == "" || NumberCellType.TryNumber(ed.Text, out _)) s.Data.SetText(r, c, ed.Text);
                if (!Equals(old, s.Data.Value(r, c)) || oldFormula != s.Data.Get(r, c, false)?.Formula) Changed(s, r, c);
            }
            bool focus = ed.Focused;
            Controls.Remove(ed);
            ed.Dispose();
            if (focus && refocus) Focus();
            EditModeOff?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        private void Changed(SheetView s, int r, int c)
        {
            Change?.Invoke(this, new ChangeEventArgs(r, c));
            s.RaiseCellChanged(r, c);
            Invalidate();
        }
    }
}

// Stand-in for the FarPoint Spread grid: only the members this program calls (enums, events, model types).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }
    public enum SelectionUnit { Cell, Row }
    public enum SelectionPolicy { Range, Single }
    public enum IncludeHeaders { BothCustomOnly, ColumnHeadersCustomOnly }

    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row; Column = column; RowCount = rowCount; ColumnCount = columnCount;
        }
        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }
    }

    public interface ISheetDataModel
    {
        void SetValue(int row, int column, object value);
    }

    // Cell data of a sheet; once given to SheetView.Models.Data it writes through to that sheet.
    public class DefaultSheetDataModel : ISheetDataModel
    {
        private readonly Dictionary<long, object> pending = new Dictionary<long, object>();
        private SheetView sheet;
        public DefaultSheetDataModel(int rowCount, int columnCount) { RowCount = rowCount; ColumnCount = columnCount; }
        internal int RowCount { get; }
        internal int ColumnCount { get; }
        internal SheetView Sheet
        {
            set
            {
                sheet = value;
                foreach (var kv in pending) sheet.SetValue((int)(kv.Key >> 32), (int)(uint)kv.Key, kv.Value);
                pending.Clear();
            }
        }
        public void SetValue(int row, int column, object value)
        {
            if (sheet != null) sheet.SetValue(row, column, value);
            else pending[((long)row << 32) | (uint)column] = value;
        }
    }
}

namespace FarPoint.Win.Spread
{
    using FarPoint.Win.Spread.Model;

    public enum OperationMode { Normal, ReadOnly, RowMode, SingleSelect }
    public enum ScrollBarPolicy { AsNeeded, Never }
    public enum GridLines { Both }
    public enum GridLineType { Flat }
    public enum HeaderAutoText { Blank, Numbers, Letters }
    [Flags] public enum SelectionBlockOptions { Rows = 2, Columns = 4, Sheet = 8 }
    public enum HorizontalPosition { Left, Nearest }
    public enum VerticalPosition { Top, Center }
    public enum TabStripPolicy { AsNeeded, Always }
    public enum NoteStyle { Hidden, PopupNote }
    public enum CursorType { Normal }
    public enum SplitBoxPolicy { AsNeeded, Never }
    public enum CellHorizontalAlignment { General, Left, Center, Right }
    public enum CellVerticalAlignment { General, Top, Center, Bottom }

    // The view a spread shows its sheet in; the event arguments callers build take one.
    public class SpreadView { }

    public class CellClickEventArgs : EventArgs
    {
        /// <summary>
        /// This stub drops the view argument. The real event arguments keep it and expose it as
        /// View.
        /// </summary>
        public CellClickEventArgs(SpreadView view, int row, int column, int x, int y, MouseButtons button, bool columnHeader, bool rowHeader)
        {
            Row = row; Column = column; X = x; Y = y; Button = button; ColumnHeader = columnHeader; RowHeader = rowHeader;
        }
        public int Row { get; }
        public int Column { get; }
        public int X { get; }
        public int Y { get; }
        public MouseButtons Button { get; }
        public bool ColumnHeader { get; }
        public bool RowHeader { get; }
        public bool Cancel { get; set; }
    }
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// This stub drops the view here too, while the real arguments expose it as View.
        /// </summary>
        public SelectionChangedEventArgs(SpreadView view, CellRange range) { Range = range; }
        public CellRange Range { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    // Row and column of the cell an event is about.
    public class CellEventArgs : EventArgs
    {
        internal CellEventArgs(int row, int column) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
    }

    public class EnterCellEventArgs : CellEventArgs { internal EnterCellEventArgs(int row, int column) : base(row, column) { } }
    public delegate void EnterCellEventHandler(object sender, EnterCellEventArgs e);

    public class LeaveCellEventArgs : CellEventArgs
    {
        internal LeaveCellEventArgs(int row, int column) : base(row, column) { }
        public bool Cancel { get; set; }
    }
    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);

    public class ChangeEventArgs : CellEventArgs { internal ChangeEventArgs(int row, int column) : base(row, column) { } }
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);

    public class EditorNotifyEventArgs : CellEventArgs { internal EditorNotifyEventArgs(int row, int column) : base(row, column) { } }
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);

    public class EditModeStartingEventArgs : CancelEventArgs { }
    public delegate void EditModeStartingEventHandler(object sender, EditModeStartingEventArgs e);

    /// <summary>
    /// These arguments carry nothing in this stub. The real ones report the old and new top row of
    /// the viewport.
    /// </summary>
    public class TopChangeEventArgs : EventArgs { }
    public delegate void TopChangeEventHandler(object sender, TopChangeEventArgs e);

    /// <summary>
    /// These arguments are empty in this stub. The real ones report the old and new left column.
    /// </summary>
    public class LeftChangeEventArgs : EventArgs { }
    public delegate void LeftChangeEventHandler(object sender, LeftChangeEventArgs e);

    public class RowHeightChangedEventArgs : EventArgs { }
    public delegate void RowHeightChangedEventHandler(object sender, RowHeightChangedEventArgs e);

    public class DialogKeyEventArgs : EventArgs
    {
        internal DialogKeyEventArgs(Keys keyData) { KeyCode = keyData & Keys.KeyCode; }
        public Keys KeyCode { get; }
        public bool Handled { get; set; }
    }
    public delegate void DialogKeyEventHandler(object sender, DialogKeyEventArgs e);
}

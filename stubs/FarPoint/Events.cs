// Stand-in for the FarPoint Spread grid: only the members this program calls (enums, events, model types).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }
    public enum SelectionUnit { Cell, Row, Column }
    public enum SelectionPolicy { Single, Range, MultiRange }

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

    public interface ISheetDataModel { }

    public class DefaultSheetDataModel : ISheetDataModel
    {
        public DefaultSheetDataModel(int rowCount, int columnCount) { RowCount = rowCount; ColumnCount = columnCount; }
        public int RowCount { get; }
        public int ColumnCount { get; }
    }
}

namespace FarPoint.Win.Spread
{
    using FarPoint.Win.Spread.Model;

    public enum OperationMode { Normal, ReadOnly, RowMode, SingleSelect, MultiSelect, ExtendedSelect }
    public enum ScrollBarPolicy { AsNeeded, Always, Never }
    public enum GridLines { None, Horizontal, Vertical, Both }
    public enum GridLineType { None, Flat }
    public enum HeaderAutoText { Blank, Numbers, Letters }
    [Flags] public enum SelectionBlockOptions { None = 0, Cells = 1, Rows = 2, Columns = 4, Sheet = 8 }
    public enum HorizontalPosition { Left, Center, Right, Nearest }
    public enum VerticalPosition { Top, Center, Bottom, Nearest }
    public enum TabStripPolicy { AsNeeded, Always, Never }
    public enum NoteStyle { Hidden, PopupNote }
    public enum CursorType { Normal }
    public enum SplitBoxPolicy { AsNeeded, Always, Never }
    public enum CellHorizontalAlignment { General, Left, Center, Right }
    public enum CellVerticalAlignment { General, Top, Center, Bottom }
    public enum IncludeHeaders { None, BothCustomOnly, ColumnHeadersCustomOnly }

    // The view a spread shows its sheet in; event arguments carry it.
    public class SpreadView
    {
        public SpreadView() { }
        internal SpreadView(FpSpread owner) { Owner = owner; }
        internal FpSpread Owner;
        public SheetView Sheet => Owner?.ActiveSheet;
    }

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(SpreadView view, int row, int column, int x, int y, MouseButtons button, bool columnHeader, bool rowHeader)
        {
            View = view; Row = row; Column = column; X = x; Y = y; Button = button; ColumnHeader = columnHeader; RowHeader = rowHeader;
        }
        public SpreadView View { get; }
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
        public SelectionChangedEventArgs(SpreadView view, CellRange range) { View = view; Range = range; }
        public SpreadView View { get; }
        public CellRange Range { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class EnterCellEventArgs : EventArgs
    {
        public EnterCellEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
    }
    public delegate void EnterCellEventHandler(object sender, EnterCellEventArgs e);

    public class LeaveCellEventArgs : CancelEventArgs
    {
        public LeaveCellEventArgs(SpreadView view, int row, int column, int newRow, int newColumn)
        {
            View = view; Row = row; Column = column; NewRow = newRow; NewColumn = newColumn;
        }
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
        public int NewRow { get; }
        public int NewColumn { get; }
    }
    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);

    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
    }
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);

    public class EditorNotifyEventArgs : EventArgs
    {
        public EditorNotifyEventArgs(SpreadView view, Control editingControl, int row, int column)
        {
            View = view; EditingControl = editingControl; Row = row; Column = column;
        }
        public SpreadView View { get; }
        public Control EditingControl { get; }
        public int Row { get; }
        public int Column { get; }
    }
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);

    public class EditModeStartingEventArgs : CancelEventArgs { }
    public delegate void EditModeStartingEventHandler(object sender, EditModeStartingEventArgs e);

    public class TopChangeEventArgs : EventArgs
    {
        public TopChangeEventArgs(int oldTop, int newTop) { OldTop = oldTop; NewTop = newTop; }
        public int OldTop { get; }
        public int NewTop { get; }
    }
    public delegate void TopChangeEventHandler(object sender, TopChangeEventArgs e);

    public class LeftChangeEventArgs : EventArgs
    {
        public LeftChangeEventArgs(int oldLeft, int newLeft) { OldLeft = oldLeft; NewLeft = newLeft; }
        public int OldLeft { get; }
        public int NewLeft { get; }
    }
    public delegate void LeftChangeEventHandler(object sender, LeftChangeEventArgs e);

    public class RowHeightChangedEventArgs : EventArgs
    {
        public RowHeightChangedEventArgs(int row) { Row = row; }
        public int Row { get; }
    }
    public delegate void RowHeightChangedEventHandler(object sender, RowHeightChangedEventArgs e);

    public class DialogKeyEventArgs : EventArgs
    {
        public DialogKeyEventArgs(Keys keyData) { KeyData = keyData; }
        public Keys KeyData { get; }
        public Keys KeyCode => KeyData & Keys.KeyCode;
        public bool Handled { get; set; }
    }
    public delegate void DialogKeyEventHandler(object sender, DialogKeyEventArgs e);
}

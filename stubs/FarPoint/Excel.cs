// Stand-in for the FarPoint Spread grid: only the members this program calls (Excel files, via NPOI).
using System;
using System.Collections.Generic;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula;
using NPOI.SS.Formula.Eval;
using NPOI.SS.Formula.Function;
using NPOI.SS.Formula.Functions;
using NPOI.SS.Formula.UDF;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using XCellType = NPOI.SS.UserModel.CellType;

namespace FarPoint.Excel
{
    [Flags]
    public enum ExcelSaveFlags
    {
        NoFlagsSet = 0, SaveCustomRowHeaders = 1, SaveCustomColumnHeaders = 2, SaveHeaders = 3,
        DataOnly = 4, NoFormulas = 8, SaveAsViewed = 16, SaveAsFiltered = 32, UseOOXMLFormat = 64
    }

    [Flags]
    public enum ExcelOpenFlags { NoFlagsSet = 0, None = 0 }

    // Reads and writes sheets as .xls (or .xlsx) workbooks.
    internal static class ExcelIO
    {
        private const float Px = 7f;   // pixels per Excel character width

        private class Udf : FreeRefFunction
        {
            public ValueEval Evaluate(ValueEval[] args, OperationEvaluationContext ec) => ErrorEval.NAME_INVALID;
        }

        internal static ExcelSaveFlags Flags(IncludeHeaders h) =>
            h == IncludeHeaders.BothCustomOnly ? ExcelSaveFlags.SaveHeaders
            : h == IncludeHeaders.ColumnHeadersCustomOnly ? ExcelSaveFlags.SaveCustomColumnHeaders : 0;

        internal static bool Save(IEnumerable<SheetView> sheets, string fileName, ExcelSaveFlags flags)
        {
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) Save(sheets, fs, flags);
            return true;
        }

        internal static void Save(IEnumerable<SheetView> sheets, Stream stream, ExcelSaveFlags flags)
        {
            IWorkbook wb = (flags & ExcelSaveFlags.UseOOXMLFormat) != 0 ? new XSSFWorkbook() : (IWorkbook)new HSSFWorkbook();
            var udf = new List<string>();
            foreach (SheetView s in sheets)
                for (int i = 0; i < s.RowCount; i++)
                    for (int j = 0; j < s.ColumnCount; j++)
                    {
                        string f = s.Data.Get(i, j, false)?.Formula;
                        if (f == null) continue;
                        var toks = Evaluator.Lex(f);
                        for (int k = 0; k + 1 < toks.Count; k++)
                            if (toks[k].K == Evaluator.K.Name && toks[k + 1].S == "(" && !udf.Contains(toks[k].S)
                                && FunctionMetadataRegistry.LookupIndexByName(toks[k].S.ToUpperInvariant()) < 0)
                                udf.Add(toks[k].S);
                    }
            if (udf.Count > 0)
            {
                var impl = new FreeRefFunction[udf.Count];
                for (int i = 0; i < impl.Length; i++) impl[i] = new Udf();
                wb.AddToolPack(new DefaultUDFFinder(udf.ToArray(), impl));
            }
            var styles = new Dictionary<string, ICellStyle>();
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (SheetView s in sheets)
            {
                string name = string.IsNullOrEmpty(s.SheetName) ? "Sheet" : s.SheetName;
                for (int n = 2; names.Contains(name); n++) name = s.SheetName + n;
                names.Add(name);
                WriteSheet(wb, wb.CreateSheet(name), s, flags, styles);
            }
            wb.Write(stream, true);
        }

        private static void WriteSheet(IWorkbook wb, ISheet xs, SheetView s, ExcelSaveFlags flags, Dictionary<string, ICellStyle> styles)
        {
            bool colHdr = (flags & ExcelSaveFlags.SaveCustomColumnHeaders) != 0, rowHdr = (flags & ExcelSaveFlags.SaveCustomRowHeaders) != 0;
            bool values = (flags & (ExcelSaveFlags.DataOnly | ExcelSaveFlags.NoFormulas | ExcelSaveFlags.SaveAsViewed)) != 0;
            bool skipHidden = (flags & (ExcelSaveFlags.SaveAsViewed | ExcelSaveFlags.SaveAsFiltered)) != 0;
            var rowsOut = new List<int>();
            var colsOut = new List<int>();
            for (int i = 0; i < s.RowCount; i++) if (!skipHidden || s.Rows[i].Visible) rowsOut.Add(i);
            for (int j = 0; j < s.ColumnCount; j++) if (!skipHidden || s.Columns[j].Visible) colsOut.Add(j);
            int r0 = colHdr ? s.ColumnHeader.RowCount : 0, c0 = rowHdr ? s.RowHeader.ColumnCount : 0;
            if (colHdr)
                for (int i = 0; i < r0; i++)
                {
                    IRow xr = xs.CreateRow(i);
                    for (int k = 0; k < colsOut.Count; k++)
                        Put(wb, xs, xr.CreateCell(c0 + k), s.ColumnHeader.A, i, colsOut[k], true, styles, rowsOut, colsOut, c0 + k, i);
                }
            for (int k = 0; k < rowsOut.Count; k++)
            {
                int i = rowsOut[k];
                IRow xr = xs.CreateRow(r0 + k);
                xr.HeightInPoints = s.Rows[i].Height * 0.75f;
                if (rowHdr)
                    for (int h = 0; h < c0; h++)
                        xr.CreateCell(h).SetCellValue(s.RowHeader.A.Text(i, h));
                for (int m = 0; m < colsOut.Count; m++)
                    Put(wb, xs, xr.CreateCell(c0 + m), s.Data, i, colsOut[m], values, styles, rowsOut, colsOut, c0 + m, r0 + k);
            }
            for (int m = 0; m < colsOut.Count; m++)
                xs.SetColumnWidth(c0 + m, (int)Math.Min(255 * 256, s.Columns[colsOut[m]].Width / Px * 256));
        }

        private static void Put(IWorkbook wb, ISheet xs, ICell xc, Area a, int r, int c, bool valuesOnly,
            Dictionary<string, ICellStyle> styles, List<int> rowsOut, List<int> colsOut, int xcol, int xrow)
        {
            CellData d = a.Get(r, c, false);
            object v = a.Value(r, c);
            if (d?.Formula != null && !valuesOnly)
            {
                try
                {
                    xc.SetCellFormula(Evaluator.ToA1(d.Formula, r, c));
                    if (SheetView.IsNumber(v)) xc.SetCellValue(Convert.ToDouble(v));
                    v = null;
                }
                catch (Exception) { xc.SetCellType(XCellType.Blank); }
            }
            if (v is bool b) xc.SetCellValue(b);
            else if (SheetView.IsNumber(v)) xc.SetCellValue(Convert.ToDouble(v));
            else if (v is DateTime) xc.SetCellValue(a.Text(r, c));
            else if (v != null) xc.SetCellValue(a.Text(r, c));
            if (d == null) return;
            // Horizontal alignment is the only formatting this stub carries into an Excel cell
            // style. The real export also writes fonts, colors and borders.
            if (d.HAlign != null && d.HAlign != CellHorizontalAlignment.General)
            {
                string key = d.HAlign.ToString();
                if (!styles.TryGetValue(key, out ICellStyle st))
                {
                    styles[key] = st = wb.CreateCellStyle();
                    st.Alignment = d.HAlign == CellHorizontalAlignment.Left ? HorizontalAlignment.Left
                        : d.HAlign == CellHorizontalAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Right;
                }
                xc.CellStyle = st;
            }
            if (d.RowSpan > 1 || d.ColumnSpan > 1)
            {
                int rs = 0, cs = 0;
                foreach (int i in rowsOut) if (i >= r && i < r + d.RowSpan) rs++;
                foreach (int j in colsOut) if (j >= c && j < c + d.ColumnSpan) cs++;
                if (a.IsData == false) rs = d.RowSpan;
                try { if (rs > 1 || cs > 1) xs.AddMergedRegion(new CellRangeAddress(xrow, xrow + rs - 1, xcol, xcol + cs - 1)); }
                catch (Exception) { }   // overlapping spans: keep the first
            }
        }

        internal static void Open(FpSpread spread, Stream stream)
        {
            IWorkbook wb = WorkbookFactory.Create(stream);
            spread.Sheets.Clear();
            for (int k = 0; k < wb.NumberOfSheets; k++)
            {
                var s = new SheetView { SheetName = wb.GetSheetName(k) };
                Read(wb.GetSheetAt(k), s);
                spread.Sheets.Add(s);
            }
            if (spread.Sheets.Count > 0) spread.ActiveSheetIndex = Math.Max(0, Math.Min(wb.ActiveSheetIndex, spread.Sheets.Count - 1));
        }

        internal static bool OpenSheet(SheetView s, string fileName, int index)
        {
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                IWorkbook wb = WorkbookFactory.Create(fs);
                s.Reset();
                s.SheetName = wb.GetSheetName(index);
                Read(wb.GetSheetAt(index), s);
            }
            return true;
        }

        private static void Read(ISheet xs, SheetView s)
        {
            int rows = xs.LastRowNum + 1, cols = 0;
            if (xs.PhysicalNumberOfRows == 0) rows = 0;
            for (int i = 0; i < rows; i++) cols = Math.Max(cols, xs.GetRow(i)?.LastCellNum ?? 0);
            s.ColumnCount = cols;
            s.RowCount = rows;
            for (int j = 0; j < cols; j++) s.Columns[j].Width = (float)(xs.GetColumnWidth(j) / 256.0 * Px);
            for (int i = 0; i < rows; i++)
            {
                IRow xr = xs.GetRow(i);
                if (xr == null) continue;
                s.Rows[i].Height = (float)(xr.HeightInPoints / 0.75);
                foreach (ICell xc in xr)
                {
                    int j = xc.ColumnIndex;
                    CellData d = s.Data.Get(i, j, true);
                    XCellType t = xc.CellType;
                    if (t == XCellType.Formula)
                    {
                        try { d.Formula = xc.CellFormula; } catch (Exception) { }
                        t = d.Formula != null ? XCellType.Blank : xc.CachedFormulaResultType;
                    }
                    switch (t)
                    {
                        case XCellType.Numeric:
                            d.Value = DateUtil.IsCellDateFormatted(xc) ? (object)xc.DateCellValue : xc.NumericCellValue;
                            break;
                        case XCellType.String: d.Value = xc.StringCellValue == "" ? null : xc.StringCellValue; break;
                        case XCellType.Boolean: d.Value = xc.BooleanCellValue; break;
                    }
                    // On import, this stub takes only horizontal alignment from the Excel style.
                    // The real import also brings over fonts, colors and borders.
                    HorizontalAlignment ha = xc.CellStyle.Alignment;
                    if (ha == HorizontalAlignment.Left) d.HAlign = CellHorizontalAlignment.Left;
                    else if (ha == HorizontalAlignment.Center || ha == HorizontalAlignment.CenterSelection) d.HAlign = CellHorizontalAlignment.Center;
                    else if (ha == HorizontalAlignment.Right) d.HAlign = CellHorizontalAlignment.Right;
                }
            }
            for (int k = 0; k < xs.NumMergedRegions; k++)
            {
                CellRangeAddress m = xs.GetMergedRegion(k);
                if (m.FirstRow < rows && m.FirstColumn < cols)
                    s.AddSpanCell(m.FirstRow, m.FirstColumn, m.LastRow - m.FirstRow + 1, m.LastColumn - m.FirstColumn + 1);
            }
            s.Dirty = true;
        }
    }
}

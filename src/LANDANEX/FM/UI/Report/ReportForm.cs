using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.PlatTools.Control;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.Controls.DateTimeEx;

namespace LANDANEX.FM.UI.Report
{
    /// <summary>
    /// 收入/支出情况表：日期范围、科目级次、含未记账凭证、显示零值行，下方为按模板科目列出的金额表
    /// （controllers: IncomeStanceUIC, OutStanceUIC, QueryReportUIC）
    /// </summary>
    public class ReportForm : ReportBaseForm
    {
        internal Label lblTitle, label3;
        internal DateTimePickerEx datStart, datEnd;
        internal CheckBox chkCredence, chkValue;
        internal ComboBoxControl cboSubjectLevel;
        internal FpSpread grdBalance;
        /// <summary>grdBalance 的表：刷新填它，导出存 grdBalance</summary>
        internal SheetView grdReport;

        public ReportForm()
        {
            lblTitle = new Label { Dock = DockStyle.Top, Height = 36, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Font = new System.Drawing.Font(Font.FontFamily, 16F) };
            label3 = new Label { Left = 640, Top = 8, AutoSize = true };
            datStart = new DateTimePickerEx { Left = 60, Top = 4, Width = 110 };
            datEnd = new DateTimePickerEx { Left = 200, Top = 4, Width = 110 };
            cboSubjectLevel = new ComboBoxControl { Left = 320, Top = 4, Width = 140, DropDownStyle = ComboBoxStyle.DropDownList };
            chkCredence = new CheckBox { Text = "含未记账凭证", Left = 470, Top = 4, AutoSize = true };
            chkValue = new CheckBox { Text = "显示零值", Left = 570, Top = 4, AutoSize = true };
            Panel query = new Panel { Dock = DockStyle.Top, Height = 30 };
            query.Controls.AddRange(new Control[] { new Label { Text = "日期", Left = 20, Top = 8, AutoSize = true }, datStart,
                new Label { Text = "至", Left = 178, Top = 8, AutoSize = true }, datEnd, cboSubjectLevel, chkCredence, chkValue, label3 });
            grdReport = new SheetView { ColumnCount = 3, DataAutoHeadings = false };
            grdReport.ColumnHeader.Cells[0, 0].Text = "科目编码";
            grdReport.ColumnHeader.Cells[0, 1].Text = "科目名称";
            grdReport.ColumnHeader.Cells[0, 2].Text = "收入金额";
            grdBalance = new FpSpread { Dock = DockStyle.Fill };
            grdBalance.Sheets.Add(grdReport);
            Controls.Add(grdBalance);
            Controls.Add(query);
            Controls.Add(lblTitle);
            tsToolStrip.SendToBack();
            Text = "情况表";
            ClientSize = new System.Drawing.Size(800, 500);
        }
    }
}

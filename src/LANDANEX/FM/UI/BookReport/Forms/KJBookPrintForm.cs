/*
 * Builds the full book print dialog from absolutely placed controls: a title, a subject code
 * range, a date range, a level drop-down, a start page, a cover name, three option boxes, and
 * preview, print and cancel buttons. The input fields are internal, so other code in the assembly
 * can fill and read them. No event handlers are attached in this form, and the level list starts
 * with no items. ByA4 holds the paper choice; this form only stores it.
 */
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.Controls.DateTimeEx;

namespace LANDANEX.FM.UI.BookReport.Forms
{
    /// <summary>
    /// 账簿全打 (KJTempTotalPrintUIC, KJTempDetailPrintUIC): subject code range, level, dates, first page and cover name
    /// </summary>
    public class KJBookPrintForm : FMDialogRootForm
    {
        /// <summary>A4 或 B5 纸</summary>
        public bool ByA4 { get; set; }

        internal Button btnPreview, btnPrint, btnCancle;
        internal DateTimePickerEx datStart, datEnd;
        internal TextBox txtSubjectCodeStart, txtSubjectCodeEnd, txtPageSatrt, txtName, txtTitle;
        internal ComboBox cboSubjectLevel;
        internal CheckBox chkAllCred, chkDetail, chkNotZero;

        public KJBookPrintForm()
        {
            // A read-only, borderless text box shows the title; it starts with the general ledger
            // caption and its Text can be changed at run time.
            txtTitle = new TextBox { Text = "科目总账打印", Left = 20, Top = 10, Width = 340, ReadOnly = true, BorderStyle = BorderStyle.None };
            txtSubjectCodeStart = new TextBox { Left = 90, Top = 40, Width = 110 };
            txtSubjectCodeEnd = new TextBox { Left = 230, Top = 40, Width = 110 };
            datStart = new DateTimePickerEx { Left = 90, Top = 70, Width = 110 };
            datEnd = new DateTimePickerEx { Left = 230, Top = 70, Width = 110 };
            // DropDownList style with no items added, so no level can be chosen until items are
            // put into the list.
            cboSubjectLevel = new ComboBox { Left = 90, Top = 100, Width = 110, DropDownStyle = ComboBoxStyle.DropDownList };
            // The start page is plain text; nothing here checks that it holds a number.
            txtPageSatrt = new TextBox { Left = 290, Top = 100, Width = 50 };
            txtName = new TextBox { Left = 90, Top = 130, Width = 250 };
            chkAllCred = new CheckBox { Text = "包括未记账凭证", Left = 20, Top = 160, AutoSize = true };
            chkDetail = new CheckBox { Text = "包含记账明细", Left = 140, Top = 160, AutoSize = true };
            chkNotZero = new CheckBox { Text = "不打印无数据科目", Left = 250, Top = 160, AutoSize = true };
            btnPreview = new Button { Text = "预览", Left = 100, Top = 195, Width = 75 };
            btnPrint = new Button { Text = "打印", Left = 185, Top = 195, Width = 75 };
            btnCancle = new Button { Text = "取消", Left = 270, Top = 195, Width = 75 };
            // Labels are created inline and kept in no field, so after construction only the input
            // controls and buttons can be reached by name.
            Controls.AddRange(new Control[] { txtTitle, new Label { Text = "科目：", Left = 20, Top = 43, AutoSize = true }, txtSubjectCodeStart,
                new Label { Text = "至", Left = 208, Top = 43, AutoSize = true }, txtSubjectCodeEnd, new Label { Text = "日期：", Left = 20, Top = 73, AutoSize = true },
                datStart, new Label { Text = "至", Left = 208, Top = 73, AutoSize = true }, datEnd, new Label { Text = "级次：", Left = 20, Top = 103, AutoSize = true },
                cboSubjectLevel, new Label { Text = "起始页：", Left = 225, Top = 103, AutoSize = true }, txtPageSatrt,
                new Label { Text = "封面：", Left = 20, Top = 133, AutoSize = true }, txtName, chkAllCred, chkDetail, chkNotZero, btnPreview, btnPrint, btnCancle });
            Text = "账簿打印";
            ClientSize = new System.Drawing.Size(370, 235);
        }
    }
}

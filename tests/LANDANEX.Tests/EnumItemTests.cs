/*
 * Covers the 自定义核算项 screen (menu 22). It enables and disables elements by their tick in column 0,
 * and adds, modifies, deletes and exports enum items in the right-hand grid. It also covers
 * renaming and the refusals for duplicate codes, items in use and renames of non-custom elements.
 * The helpers share one pattern: set the grid or text boxes, queue the answer for the dialog the
 * next toolbar click raises, then click through Host.Tool. Pick selects rows through the grid's
 * non-public Select, so the selection handling runs as it would for a mouse click.
 */
using System;
using System.Linq;
using System.Reflection;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>自定义核算项 (menu 22): FMEnumItemForm with SubEnumItemUIC; FMItemRenameForm.</summary>
    public class EnumItemTests
    {
        static object Scalar(string sql, params object[] v) { return Host.Scalar(sql, v); }

        static void Clean()
        {
            // Removes the balance row the duplicate test plants under subject id -1, then the
            // FM_E01 items, then every element row of account 1. Deleting the element rows also
            // leaves every element disabled.
            Scalar("delete from t_fmsubjeltinitblc where subjid=-1");
            Scalar("delete from t_fmenumitem where elementcode='FM_E01'");
            Scalar("delete from t_fmelement where acctid=1");
        }

        /// <summary>Selects a row as a click does (active cell, then SelectionChanged).</summary>
        static void Pick(FpSpread g, int row)
        {
            // Setting the active cell alone does not select the row. The reflected Select call,
            // with one row and -1 for column and column count, covers the whole row. If the
            // signature differed, GetMethod would return null and the Invoke call would throw.
            g.ActiveSheet.SetActiveCell(row, 1);
            typeof(FpSpread).GetMethod("Select", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SheetView), typeof(CellRange) }, null)
                .Invoke(g, new object[] { g.ActiveSheet, new CellRange(row, -1, 1, -1) });
        }

        static int Row(FMEnumItemForm f, string code)
        {
            var s = f.fpSpreadDicElement.ActiveSheet;
            // Matches on the cell's Text, whereas the menu-20 helper matches on Value.
            return Enumerable.Range(0, s.RowCount).First(r => s.Cells[r, 1].Text == code);
        }

        static void Tick(FMEnumItemForm f, string code, Host h, string tool)
        {
            // The queued OK answers the one message that the tool (启用 or 取消启用) shows.
            f.fpSpreadDicElement.ActiveSheet.Cells[Row(f, code), 0].Value = true;
            h.ThenClick("OK");
            Host.Tool(f, tool);
        }

        static void Save(FMEnumItemForm f, Host h, string tool, string code, string name, Action<string> message = null)
        {
            // The tool puts the form into add or modify mode before the code and name are typed.
            // Exactly one dialog is expected after 保存, and its text is passed to message when a
            // callback is given.
            Host.Tool(f, tool);
            f.txtItemCode.Text = code;
            f.txtItemName.Text = name;
            h.Then(m => { message?.Invoke(Host.Message(m)); Host.Press(m, "OK"); });
            Host.Tool(f, "保存");
        }

        [Fact]
        public void EnableAddExportRenameModifyDeleteAndDisable()
        {
            // A GUID in the name keeps each run's export file apart under the temp folder.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "enumitem" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    var f = h.Open<FMEnumItemForm>(22);
                    // Column 3 holds the element's enable state text.
                    Assert.Equal("未启用", f.fpSpreadDicElement.ActiveSheet.Cells[Row(f, "FM_E01"), 3].Text);
                    Tick(f, "FM_E01", h, "启用");
                    Assert.Equal("启用", f.fpSpreadDicElement.ActiveSheet.Cells[Row(f, "FM_E01"), 3].Text);

                    Pick(f.fpSpreadDicElement, Row(f, "FM_E01"));
                    Save(f, h, "添加", "01", "甲");
                    Assert.Equal("甲", f.grdSubjInfo.ActiveSheet.Cells[0, 2].Text);
                    // The save dialog's editable combo box takes the path and Save is pressed; OK
                    // then answers the export message. The file must not be empty.
                    h.Then(d => { Host.All<System.Windows.Forms.ComboBox>(d).First(c => c.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown).Text = file; Host.Press(d, "Save"); }).ThenClick("OK");
                    Host.Tool(f, "导出");
                    Assert.True(new System.IO.FileInfo(file).Length > 0);

                    // The rename dialog holds a single text box. 确定 confirms the new name, OK
                    // answers the result, and the new name must be stored in accteltname.
                    h.Then(d => { Host.All<System.Windows.Forms.TextBox>(d).Single().Text = "项目"; Host.Press(d, "确定"); }).ThenClick("OK");
                    Host.Tool(f, "更名");
                    Assert.Equal("项目", Scalar("select accteltname from t_fmelement where acctid=1 and reffieldcode='FM_E01'"));

                    Pick(f.grdSubjInfo, 0);
                    Save(f, h, "修改", "01", "乙");
                    Assert.Equal("乙", Scalar("select itemname from t_fmenumitem where elementcode='FM_E01'"));

                    Pick(f.grdSubjInfo, 0);
                    // Yes confirms the delete and OK answers its result.
                    h.ThenClick("Yes").ThenClick("OK");
                    Host.Tool(f, "删除");
                    Assert.Equal(0, f.grdSubjInfo.ActiveSheet.RowCount);

                    Tick(f, "FM_E01", h, "取消启用");
                    // Disabling removes the element's row, so no row of account 1 remains and
                    // Scalar gives null.
                    Assert.Null(Scalar("select accteltid from t_fmelement where acctid=1"));
                    Host.Tool(f, "关闭");
                });
            }
            finally
            {
                Clean();
                System.IO.File.Delete(file);
            }
        }

        /// <summary>Also: closing while adding, OK to save an item with no code, keeps the form open.</summary>
        [Fact]
        public void DuplicateCodesUsedItemsAndSystemRenamesAreRefused()
        {
            string duplicate = null, used = null, rename = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    var f = h.Open<FMEnumItemForm>(22);
                    Tick(f, "FM_E01", h, "启用");
                    Tick(f, "BDGAGENCY", h, "启用");
                    Pick(f.fpSpreadDicElement, Row(f, "FM_E01"));
                    Save(f, h, "添加", "01", "甲");
                    // Adds code 01 a second time. The refusal text is kept, and 取消 then leaves add
                    // mode.
                    Save(f, h, "添加", "01", "乙", m => duplicate = m);
                    Host.Tool(f, "取消");

                    // Plants an opening-balance row whose fm_e01 column holds the item's id. That
                    // puts the item in use, so the delete confirmed with Yes is refused with a
                    // message.
                    Scalar("insert into t_fmsubjeltinitblc (subjid, fm_e01) select -1, itemid from t_fmenumitem where elementcode='FM_E01'");
                    Pick(f.grdSubjInfo, 0);
                    h.ThenClick("Yes").Then(m => { used = Host.Message(m); Host.Press(m, "OK"); });
                    Host.Tool(f, "删除");

                    // BDGAGENCY does not start with FM_, so 更名 on it is refused.
                    Pick(f.fpSpreadDicElement, Row(f, "BDGAGENCY"));
                    h.Then(m => { rename = Host.Message(m); Host.Press(m, "OK"); });
                    Host.Tool(f, "更名");

                    Pick(f.fpSpreadDicElement, Row(f, "FM_E01"));
                    // 添加 with no code, then 关闭. The two OKs answer the dialogs that follow, and
                    // the form must not be disposed.
                    Host.Tool(f, "添加");
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "关闭");
                    Assert.False(f.IsDisposed);
                    Host.Tool(f, "取消");
                });
                // Exactly one FM_E01 item may remain, because the duplicate was not stored and the
                // item in use was not deleted.
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from t_fmenumitem where elementcode='FM_E01'")));
            }
            finally
            {
                Clean();
            }
            Assert.Contains("编码[01]已存在", duplicate);
            Assert.Contains("已经被辅助核算期初余额引用", used);
            Assert.Contains("只有自定义项(FM_开头的项)可以改名", rename);
        }

        /// <summary>辅助核算's 保存 (menu 20) leaves the custom element enabled here.</summary>
        [Fact]
        public void TheElementScreensSaveKeepsTheCustomElement()
        {
            string state = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    var f = h.Open<FMEnumItemForm>(22);
                    Tick(f, "FM_E01", h, "启用");
                    Host.Tool(f, "关闭");
                    // Opens the menu-20 form through ElementTests.Open; OK answers its save
                    // message.
                    var e = ElementTests.Open(h);
                    h.ThenClick("OK");
                    Host.Tool(e, "保存");
                    Host.Tool(e, "关闭");
                    // Reopens the screen so the state shown comes from the database rather than
                    // from the earlier form.
                    f = h.Open<FMEnumItemForm>(22);
                    state = f.fpSpreadDicElement.ActiveSheet.Cells[Row(f, "FM_E01"), 3].Text;
                });
            }
            finally
            {
                Clean();
            }
            Assert.Equal("启用", state);
        }

        /// <summary>Enter in the name box saves as 保存 does and gives both grids back.</summary>
        [Fact]
        public void EnterInTheNameBoxSavesAndEnablesTheGrids()
        {
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    var f = h.Open<FMEnumItemForm>(22);
                    Tick(f, "FM_E01", h, "启用");
                    Pick(f.fpSpreadDicElement, Row(f, "FM_E01"));
                    Host.Tool(f, "添加");
                    f.txtItemCode.Text = "01";
                    f.txtItemName.Text = "甲";
                    // Yes and OK answer the two dialogs that the Enter save raises.
                    h.ThenClick("Yes").ThenClick("OK");
                    // Calls the non-public OnKeyPress with a carriage return, which raises
                    // KeyPress just as a typed Enter would.
                    typeof(System.Windows.Forms.Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(f.txtItemName, new object[] { new System.Windows.Forms.KeyPressEventArgs('\r') });
                    Assert.Equal("甲", f.grdSubjInfo.ActiveSheet.Cells[0, 2].Text);
                    Assert.True(f.grdSubjInfo.Enabled && f.fpSpreadDicElement.Enabled);
                });
            }
            finally
            {
                Clean();
            }
        }

        /// <summary>The 名称 box lies within the form's client area as the shell opens it.</summary>
        [Fact]
        public void TheNameBoxIsWithinTheForm()
        {
            Host.Run(h =>
            {
                var f = h.Open<FMEnumItemForm>(22);
                // The box's bounds are relative to its parent. They are turned into screen
                // coordinates and then into the form's client coordinates, so they can be compared
                // with ClientRectangle; the rectangle doubles as the failure message.
                var box = f.RectangleToClient(f.txtItemName.Parent.RectangleToScreen(f.txtItemName.Bounds));
                Assert.True(f.ClientRectangle.Contains(box), box.ToString());
            });
        }
    }
}

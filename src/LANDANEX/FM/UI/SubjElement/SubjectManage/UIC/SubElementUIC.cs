/*
 * Drives the form where an account chooses which system auxiliary elements it uses. On load, the
 * left sheet lists every system element whose code does not start with "FM_", with the element's
 * FMSysElementModel in the column-0 Tag. DisplyElement then ticks the rows the account already
 * has. For those rows it stores ACCTELTID in the Tags of columns 1 to 3 and ISUSED in hidden
 * column 4, and locks the checkbox where ISUSED is positive. Clicking a row lists its element
 * items in the right grid, and a click in column 0 marks the form dirty through ZT. The toolbar
 * saves, cancels by reloading, closes, or opens the subject list.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using LANDANEX.FM.BLL;
using LANDANEX.FM.MODEL;
using System.Windows.Forms;
using LANDANEX.FM;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.Model.Account;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using LANDANEX.Framework;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.DC;
namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    internal class SubElementUIC : FMSubjBaseUIC
    {
        private FMElementForm mFMElementForm;
        public FMElementForm FMElementForm
        {
            get { return mFMElementForm; }
        }
        /// <summary>
        /// Unsaved-change flag. It is set by any click in column 0, cleared after a successful save
        /// or a cancel, and checked when the form closes.
        /// </summary>
        private Boolean ZT = false;
        public SubElementUIC(FMElementForm fmelementform)
            : base(fmelementform)
        {
            mFMElementForm = fmelementform;
            //事件
            FMElementForm.tlmElement.ToolClick += new ToolClickEventHandler(ultraToolbarsManager1_ToolClick);
            FMElementForm.FormClosing += new FormClosingEventHandler(FMElementForm_FormClosing);
            FMElementForm.fpSpreadDicElement.CellClick += new CellClickEventHandler(fpSpreadDicElement_CellClick);
            FMElementForm.fpSpreadDicElement.CellDoubleClick += new CellClickEventHandler(fpSpreadDicElement_CellDoubleClick);
        }
        /// <summary>
        /// When ZT is set, the user is asked whether to save: Cancel skips saving and any other
        /// answer saves. The closing itself is not cancelled in either case.
        /// </summary>
        private void FMElementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ZT)
            {
                string s = "当前数据尚未保存，是否要进行保存？";
                if (ShowQuestionMsg(s, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                this.SaveSelected();
            }
        }
        /// <summary>
        /// Dispatches on the tool's Key string, so these keys must match the toolbar definition
        /// exactly. Save errors get their own dialog; errors from the other tools reach the outer
        /// catch.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            string msg = "单击工具栏时出现错误！";
            try
            {
                switch (e.Tool.Key)
                {
                    case "保存": try
                        {
                            SaveSelected();
                        }
                        catch (Exception ex)
                        {
                            Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this.FMElementForm, ex, "保存辅助核算信息时出现异常！");
                        }
                        break;
                    case "帮助": FMElementForm.ShowHelp(); break;
                    case "关闭": FMElementForm.Close(); break;
                    // Discards unsaved ticks by reapplying the account's stored elements to the
                    // sheet.
                    case "取消":
                        DisplyElement();
                        ZT = false;
                        break;

                    case "科目": DisplayRefSubjectList(); break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(msg, ex);
                return;
            }
        }

        #region   科目
        /// <summary>
        /// Column 4 holds ISUSED, which is 0 both for unticked rows and for elements that are not
        /// in use, so both cases show the no-subjects message. A cell in column 0 carries no
        /// ACCTELTID Tag, so it is rejected before the cast.
        /// </summary>
        private void DisplayRefSubjectList()
        {
            if ((Int32)FMElementForm.fpSpreadDicElement.ActiveSheet.Cells[FMElementForm.fpSpreadDicElement.ActiveSheet.ActiveRow.Index, 4].Value == 0)
            {
                ShowExclamationMsg("没有关联的科目信息！");
                return;
            }
            if (FMElementForm.fpSpreadDicElement.ActiveSheet.ActiveCell.Column.Index == 0)
            {
                ShowInformationMsg("请先选择要查询的辅助项信息！");
                return;
            }
            // The active cell's Tag is the ACCTELTID that DisplySelected writes only into columns
            // 1 to 3 of selected rows.
            FMSubjInfoForm m_Form = new FMSubjInfoForm((Int32)this.FMElementForm.fpSpreadDicElement.ActiveSheet.ActiveCell.Tag);
            m_Form.ShowDialog(this.mFMElementForm);
        }
        #endregion

        /// <summary>
        /// The rows and their column-0 Tags must exist before DisplyElement runs, because it
        /// matches the account's elements against them.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                this.LoadAccountInfoList();
                this.DisplyElement();
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(
                    this.FMElementForm, ex, "窗体加载出现异常！");
            }
        }
        /// <summary>
        /// Any click in column 0 counts as a change, even on a locked checkbox or when the value
        /// ends up unchanged. The row's FMSysElementModel is then used to fetch its items for the
        /// right grid.
        /// </summary>
        private void fpSpreadDicElement_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.Column == 0)
                {
                    ZT = true;
                }

                int rowIndex = e.Row;
                FMSysElementModel sElementModel = (FMSysElementModel)this.FMElementForm.fpSpreadDicElement.Sheets[0].Cells[rowIndex, 0].Tag;
                List<ElementItem> listitem = new List<ElementItem>();
                listitem = this.FMPTElementService.GetElementItemsBySysEltModel(sElementModel, BusinessParameters.AcctID);
                DisplayToRight(listitem);
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("显示辅助核算信息时出现异常！", ex);
            }
        }
        /// <summary>
        /// Runs the same checks as DisplayRefSubjectList, but a double-click in the checkbox column
        /// returns silently instead of showing a message.
        /// </summary>
        private void fpSpreadDicElement_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            int r = FMElementForm.fpSpreadDicElement.ActiveSheet.ActiveRow.Index;
            if ((Int32)FMElementForm.fpSpreadDicElement.ActiveSheet.Cells[r, 4].Value == 0)
            {
                ShowExclamationMsg("没有关联的科目信息！");
                return;
            }
            if (FMElementForm.fpSpreadDicElement.ActiveSheet.ActiveCell.Column.Index == 0)
            {
                return;
            }
            FMSubjInfoForm m_Form = new FMSubjInfoForm((Int32)this.FMElementForm.fpSpreadDicElement.ActiveSheet.ActiveCell.Tag);
            m_Form.ShowDialog(this.mFMElementForm);
        }



        #region 系统辅助项
        /// <summary>
        /// Loads all system elements and passes them to DisplaySysAccCheckList, which builds the
        /// left sheet's rows.
        /// </summary>
        private void LoadAccountInfoList()
        {
            try
            {
                List<FMSysAcctModel> accountList = new List<FMSysAcctModel>();
                Int32 acctid = BusinessParameters.AcctID;
                accountList.Add(FMBOFactory.GetFMAccountService().FindAccount(acctid));
                List<FMSysElementModel> elementList = FMSysElementService.FindAllFMSysElement();
                DisplaySysAccCheckList(elementList);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        private void DisplaySysAccCheckList(List<FMSysElementModel> accountCheckList)
        {
            try
            {
                // RowCount starts at the full list size and drops by one for each item whose code
                // begins with "FM_"; the other items fill the rows in order.
                FMElementForm.fpSpreadDicElement.Sheets[0].RowCount = accountCheckList.Count;
                // Column 0 becomes checkboxes. Each written row gets false because SaveSelected
                // casts the value to bool.
                FMElementForm.fpSpreadDicElement.Sheets[0].Columns[0].CellType = new CheckBoxCellType();
                for (Int32 rowindex = 0; rowindex < accountCheckList.Count; rowindex++)
                {
                    FMSysElementModel model = accountCheckList[rowindex];
                    if (model.ELTFIELDCODE.StartsWith("FM_"))
                    {
                        FMElementForm.fpSpreadDicElement.Sheets[0].RowCount -= 1;
                    }
                    else
                    {
                        // The row equals rowindex minus the "FM_" items skipped so far. For items
                        // [A, FM_x, B], A goes to row 0. RowCount drops from 3 to 2 at FM_x, and B
                        // at rowindex 2 lands on row 2 - (3 - 2) = 1.
                        int row = rowindex - (accountCheckList.Count - FMElementForm.fpSpreadDicElement.Sheets[0].RowCount);
                        FMElementForm.fpSpreadDicElement.Sheets[0].Cells[row, 0].Value = false;
                        FMElementForm.fpSpreadDicElement.Sheets[0].Cells[row, 1].Value = model.ELTFIELDCODE;
                        FMElementForm.fpSpreadDicElement.Sheets[0].Cells[row, 2].Value = model.ELTFIELDNAME;
                        // The column 3 caption is the same prefix plus one suffix when
                        // FIELDELTTYPE is 0 and the other suffix for any other value.
                        String caption = "";
                        caption = "系统";
                        if (model.FIELDELTTYPE == 0)
                        {
                            caption += "文本项";
                        }
                        else
                        {
                            caption += "要素项";
                        }
                        FMElementForm.fpSpreadDicElement.Sheets[0].Cells[row, 3].Value = caption;
                        // Column 4 starts at 0; DisplySelected overwrites it with ISUSED for
                        // elements the account already has.
                        FMElementForm.fpSpreadDicElement.Sheets[0].Cells[row, 4].Value = 0;
                        FMElementForm.fpSpreadDicElement.Sheets[0].Cells[row, 0].Tag = model;
                        FMElementForm.fpSpreadDicElement.Sheets[0].Cells[row, 0].Locked = false;
                        this.FMElementForm.fpSpreadDicElement.Sheets[0].Rows[row].Tag = model.ELTFIELDCODE;
                        //判断该行是否屏蔽
                        if (model.ISUSED == 0)
                        {
                            // Hidden rows still count in RowCount, so loops in other methods still
                            // visit them. DisplySelected makes a row visible again when the
                            // account has that element.
                            this.FMElementForm.fpSpreadDicElement.Sheets[0].Rows[row].Visible = false;
                        }

                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Locks the descriptive columns and hides column 4, resets every row through Clearfplist,
        /// and then reapplies the account's saved elements.
        /// </summary>
        private void DisplyElement()
        {
            try
            {
                mFMElementForm.fpSpreadDicElement.ActiveSheet.Columns[1].Locked = true;
                mFMElementForm.fpSpreadDicElement.ActiveSheet.Columns[2].Locked = true;
                mFMElementForm.fpSpreadDicElement.ActiveSheet.Columns[3].Locked = true;
                mFMElementForm.fpSpreadDicElement.ActiveSheet.Columns[4].Locked = true;
                mFMElementForm.fpSpreadDicElement.ActiveSheet.Columns[4].Visible = false;
                //显示核算体系中辅助项

                Int32 acctid = BusinessParameters.AcctID;
                Clearfplist();
                List<FMElementModel> elementList = FMElementService.FindAllFMElement(acctid);
                DisplySelected(elementList);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        private void DisplySelected(List<FMElementModel> list)
        {
            try
            {
                // Compares each account element's REFFIELDCODE with every row's system code, so
                // the cost is elements times rows; every matching row is updated.
                for (int i = 0; i < list.Count; i++)
                {
                    for (int j = 0; j < FMElementForm.fpSpreadDicElement.Sheets[0].RowCount; j++)
                    {
                        FMElementModel info = list[i];
                        FMSysElementModel elementModel = (FMSysElementModel)mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[j, 0].Tag;
                        String elementModelcode = elementModel.ELTFIELDCODE;
                        if (info.REFFIELDCODE == elementModelcode)
                        {
                            mFMElementForm.fpSpreadDicElement.Sheets[0].Rows[j].Visible = true;
                            mFMElementForm.fpSpreadDicElement.Sheets[0].Cells[j, 0].Value = true;

                            mFMElementForm.fpSpreadDicElement.Sheets[0].Cells[j, 1].Tag = info.ACCTELTID;
                            mFMElementForm.fpSpreadDicElement.Sheets[0].Cells[j, 2].Tag = info.ACCTELTID;
                            mFMElementForm.fpSpreadDicElement.Sheets[0].Cells[j, 3].Tag = info.ACCTELTID;
                            mFMElementForm.fpSpreadDicElement.Sheets[0].Cells[j, 4].Value = info.ISUSED;
                            //判断是否被使用，使用不能操作
                            if (info.ISUSED > 0)
                            {
                                mFMElementForm.fpSpreadDicElement.Sheets[0].Cells[j, 0].Locked = true;
                            }
                            else
                            {
                                mFMElementForm.fpSpreadDicElement.Sheets[0].Cells[j, 0].Locked = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Resets ticks, checkbox locks and column 4 only. Row visibility and the Tags in columns 1
        /// to 3 are left as they were.
        /// </summary>
        private void Clearfplist()
        {
            for (int i = 0; i < FMElementForm.fpSpreadDicElement.Sheets[0].RowCount; i++)
            {
                FMElementForm.fpSpreadDicElement.Sheets[0].Cells[i, 0].Value = false;
                FMElementForm.fpSpreadDicElement.Sheets[0].Cells[i, 0].Locked = false;
                FMElementForm.fpSpreadDicElement.Sheets[0].Cells[i, 4].Value = 0;
            }
        }
        /// <summary>
        /// Collects rows that are ticked and whose column 4 is 0. This includes new ticks and also
        /// rows the account already has with ISUSED 0. Each row's system element is turned into an
        /// FMElementModel, and the list goes to CreateFMElement.
        /// </summary>
        private void SaveSelected()
        {
            try
            {
                Int32 acctid = BusinessParameters.AcctID;
                List<FMElementModel> list = new List<FMElementModel>();
                for (int i = 0; i < FMElementForm.fpSpreadDicElement.Sheets[0].RowCount; i++)
                {
                    if (((bool)FMElementForm.fpSpreadDicElement.Sheets[0].Cells[i, 0].Value)
                        && (((Int32)FMElementForm.fpSpreadDicElement.Sheets[0].Cells[i, 4].Value) == 0))
                    {
                        FMSysElementModel elementModel = (FMSysElementModel)mFMElementForm.fpSpreadDicElement.ActiveSheet.Cells[i, 0].Tag;
                        FMElementModel element = new FMElementModel();
                        element.ACCTID = acctid;
                        element.ACCTELTCODE = elementModel.SOURCEELEMENT;
                        element.ACCTELTNAME = elementModel.ELTFIELDNAME;
                        element.REFFIELDCODE = elementModel.ELTFIELDCODE;
                        element.REFFIELDNAME = elementModel.ELTFIELDNAME;
                        element.ELTLEVEL = elementModel.ELTLEVEL;
                        list.Add(element);
                    }
                }
                String errmsg = "";
                FMElementService.CreateFMElement(acctid, list, ref errmsg);
                // Sorts on the checkbox column with ascending set to false, then moves the active
                // cell to the top-left cell.
                mFMElementForm.fpSpreadDicElement.ActiveSheet.SortRows(0, false, false);
                mFMElementForm.fpSpreadDicElement.ActiveSheet.SetActiveCell(0, 0, true);

                ShowInformationMsg("保存成功！");
                // ZT is cleared only when no exception was thrown above.
                ZT = false;

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 将辅助核算信息显示在到右侧显示
        /// </summary>
        /// <param name="list"></param>
        private void DisplayToRight(List<ElementItem> list)
        {
            try
            {
                // A null or empty list empties the right grid instead of leaving the previous
                // element's items.
                if (list == null || list.Count == 0)
                {
                    this.FMElementForm.grdSubjInfo.ActiveSheet.RowCount = 0;
                    return;
                }
                FMElementForm.grdSubjInfo.ActiveSheet.RowCount = list.Count;
                for (int rowNo = 0; rowNo < list.Count; rowNo++)
                {
                    this.FMElementForm.grdSubjInfo.ActiveSheet.Cells[rowNo, 0].Value = list[rowNo].ElementItemCode;
                    this.FMElementForm.grdSubjInfo.ActiveSheet.Cells[rowNo, 1].Value = list[rowNo].ElemnetItemName;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}

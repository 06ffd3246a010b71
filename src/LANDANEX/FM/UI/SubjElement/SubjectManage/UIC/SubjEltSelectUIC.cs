/*
 * Drives a two-grid picker that chooses which information items sit under one auxiliary-accounting
 * node of a tree. On load it fetches the element's items for a field code and account and lists
 * them in the left grid. When the node already has children, it moves those items to the right
 * grid. Single-row and move-all buttons, plus double-clicks, shift rows between the grids; each
 * row carries its ElementItem in Row.Tag, and that is what travels between grids and into the
 * tree. On OK the right grid's rows replace the node's children, keyed by item ID or by name
 * depending on the element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using LANDANEX.DC;
using Infragistics.Win.UltraWinTree;

using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using LANDANEX.FM.Model.SubjElement;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;



namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    /// <summary>
    /// Apart from the models it loads, the controller keeps no selection of its own; the grids' row
    /// Tags and the node's children are the working data.
    /// </summary>
    internal class SubjEltSelectUIC : FMSubjBaseUIC
    {
        /// <summary>
        /// 科目要素选择控件
        /// </summary>
        private FMSubjEltSelectForm mFMSubjEltSelectForm;

        /// <summary>
        /// 科目要素实体
        /// </summary>
        private FMSubjeltModel fmeltm;

        public FMSubjeltModel Fmeltm
        {
            get { return fmeltm; }
            set { fmeltm = value; }
        }

        /// <summary>
        /// 要素实体
        /// </summary>
        private FMElementModel fmelement;

        public FMElementModel Fmelement
        {
            get { return fmelement; }
            set { fmelement = value; }
        }

        /// <summary>
        /// 信息项实体列表
        /// </summary>
        private List<ElementItem> elementlist;

        /// <summary>
        /// Full item list filled by LoadSubjEltInfoList; the move-all buttons rebuild a grid from
        /// it rather than from the other grid's rows.
        /// </summary>
        public List<ElementItem> Elementlist
        {
            get { return elementlist; }
            set { elementlist = value; }
        }

        public FMSubjEltSelectForm FMSubjEltSelectForm
        {
            get { return mFMSubjEltSelectForm; }
            set { mFMSubjEltSelectForm = value; }
        }

        #region 构造函数

        /// <summary>
        /// 科目要素选择UIC
        /// </summary>
        /// <param name="fmsubjeltselectform"></param>
        public SubjEltSelectUIC(FMSubjEltSelectForm fmsubjeltselectform)
            : base(fmsubjeltselectform)
        {

            this.mFMSubjEltSelectForm = fmsubjeltselectform;
            // Fmeltm must be set before the next line, which looks up the element by its
            // ACCTELTID; Fmelement later decides how SaveListToTn builds node keys.
            this.Fmeltm = fmsubjeltselectform.FmEltm;
            this.Fmelement = FMElementService.FindFMElement(this.Fmeltm.ACCTELTID);

            this.mFMSubjEltSelectForm.btnOK.Click += this.btnOK_Click;
            this.mFMSubjEltSelectForm.btnQuanRight.Click += this.btnQuanRight_Click;
            this.mFMSubjEltSelectForm.btnCancel.Click += this.Cancle_Click;

            FMSubjEltSelectForm.btnRight.Click += this.btnRight_Click;
            FMSubjEltSelectForm.btnLeft.Click += this.btnLeft_Click;
            FMSubjEltSelectForm.btnQuanLeft.Click += this.btnQuanLeft_Click;
            FMSubjEltSelectForm.grdLeft.CellDoubleClick += this.fpSpreadLeft_CellDoubleClick;
            FMSubjEltSelectForm.grdRight.CellDoubleClick += this.fpSpreadRight_CellDoubleClick;
        }
        #endregion

        #region 操作方法
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // LoadSubjEltInfoList rethrows its errors, so they surface here in one message box
                // and the form stays open.
                this.LoadSubjEltInfoList();
            }
            catch (Exception ex)
            {

                MessageBoxEx.ShowEx(this.mFMSubjEltSelectForm, ex, "窗体加载出现异常！");
            }

        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK requires at least one selected item; otherwise it warns and leaves the dialog
            // open with nothing written to the tree.
            if (FMSubjEltSelectForm.grdRight.ActiveSheet.RowCount == 0)
            {
                ShowExclamationMsg("每条辅助核算项下都要有一条信息项！");
                return;
            }

            // The tree is written before Close, so the node holds the new children by the time the
            // form closes.
            this.SaveListToTn();
            this.mFMSubjEltSelectForm.Close();
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void SaveListToTn()
        {
            try
            {
                // Existing children are cleared first, so the node ends up holding exactly the
                // right grid's rows, in their sorted order.
                mFMSubjEltSelectForm.EleTn.Nodes.Clear();
                FarPoint.Win.Spread.SheetView farPoint = mFMSubjEltSelectForm.grdRight.ActiveSheet;

                // This is reached only when the method is called directly, since btnOK_Click
                // checks first; the node is then left with no children.
                if (farPoint.RowCount == 0)
                {
                    return;
                }

                for (int index = 0; index < farPoint.RowCount;index++ )
                {
                    // Every right-grid row is tagged with an ElementItem by the fill and move
                    // methods, so the cast holds.
                    ElementItem eItem=(ElementItem)(farPoint.Rows[index].Tag);
                    UltraTreeNode node = new UltraTreeNode(eItem.ToString());
                    // Items are keyed by ID when FIELDELTTYPE is 1 and ACCTELTCODE is neither
                    // empty nor BDGYEAR, and otherwise by name: with parent key K, item ID 42 and
                    // name N, the key is K_42 in the first case and K_N in the second.
                    if (Fmelement.FIELDELTTYPE == 1 && this.Fmelement.ACCTELTCODE != "" && this.Fmelement.ACCTELTCODE != "BDGYEAR")
                    {
                        node.Key = mFMSubjEltSelectForm.EleTn.Key + "_" + eItem.ElementItemID.ToString();
                    }
                    else
                    {
                        node.Key = mFMSubjEltSelectForm.EleTn.Key + "_" + eItem.ElemnetItemName.ToString();
                    }
                    
                    // Keeping the ElementItem in Tag lets DisplySaveSubjelt rebuild the right grid
                    // from these nodes on the next load.
                    node.Tag = farPoint.Rows[index].Tag;
                    
                    mFMSubjEltSelectForm.EleTn.Nodes.Add(node);
                    
                }
                
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.mFMSubjEltSelectForm, ex, "保存数据时出现异常！");
            }
        }

        /// <summary>
        /// 选定信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuanRight_Click(object sender, EventArgs e)
        {
            try
            {
                // The guard checks only the left grid; the right grid is then rebuilt from the
                // full Elementlist, so rows already on the right are overwritten and the right
                // ends up holding every item.
                if (FMSubjEltSelectForm.grdLeft.ActiveSheet.RowCount == 0)
                {
                    ShowExclamationMsg("没有要移动的信息！");
                    return;
                }

                List<ElementItem> list = this.Elementlist;
                try
                {
                    // Setting RowCount first sizes the sheet so cells can be written by index;
                    // column 0 holds the code and column 1 the name.
                    FMSubjEltSelectForm.grdRight.Sheets[0].RowCount = list.Count;

                    for (int i = 0; i < list.Count; i++)
                    {
                        ElementItem eItem = list[i];
                        FMSubjEltSelectForm.grdRight.Sheets[0].Cells[i, 0].Value = eItem.ElementItemCode;
                        FMSubjEltSelectForm.grdRight.Sheets[0].Cells[i, 1].Value = eItem.ElemnetItemName;
                        FMSubjEltSelectForm.grdRight.Sheets[0].Rows[i].Tag = eItem;
                    }

                    // Rows are sorted by column 0, the item code, in ascending order, as after
                    // every fill or move.
                    this.FMSubjEltSelectForm.grdRight.ActiveSheet.SortRows(0, true, false);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                // The left grid is emptied only after the copy succeeds; a failure above skips
                // this line and the left grid keeps its rows.
                this.FMSubjEltSelectForm.grdLeft.ActiveSheet.Rows.Count = 0;
            }
            catch (Exception ex)
            {

                MessageBoxEx.ShowEx(this.mFMSubjEltSelectForm, ex, "移动数据时出现异常！");
            }
        }

        /// <summary>
        /// 放弃
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancle_Click(object sender, EventArgs e)
        {
            this.mFMSubjEltSelectForm.Close();
        }

        /// <summary>
        /// 选定信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRight_Click(object sender, EventArgs e)
        {
            try
            {
                if (FMSubjEltSelectForm.grdLeft.ActiveSheet.RowCount == 0)
                {
                    ShowExclamationMsg("没有要移动的信息！");
                    return;
                }

                // Moves the left grid's active row: the new right row goes at the old RowCount, so
                // with 3 rows on the right it lands at index 3 and the count becomes 4.
                int rowIndex = FMSubjEltSelectForm.grdLeft.ActiveSheet.ActiveRowIndex;
                int newRowIndex = FMSubjEltSelectForm.grdRight.ActiveSheet.RowCount;

                FMSubjEltSelectForm.grdRight.ActiveSheet.RowCount++;

                FMSubjEltSelectForm.grdRight.Sheets[0].Cells[newRowIndex, 0].Value = FMSubjEltSelectForm.grdLeft.Sheets[0].Cells[rowIndex, 0].Value;
                FMSubjEltSelectForm.grdRight.Sheets[0].Cells[newRowIndex, 1].Value = FMSubjEltSelectForm.grdLeft.Sheets[0].Cells[rowIndex, 1].Value;
                FMSubjEltSelectForm.grdRight.Sheets[0].Rows[newRowIndex].Tag = FMSubjEltSelectForm.grdLeft.Sheets[0].Rows[rowIndex].Tag;

                // The source row is removed only after its code, name and Tag have been copied,
                // which keeps each item in a single grid.
                FMSubjEltSelectForm.grdLeft.ActiveSheet.RemoveRows(rowIndex, 1);

                // The appended row is moved into code order.
                FMSubjEltSelectForm.grdRight.ActiveSheet.SortRows(0, true, false);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.mFMSubjEltSelectForm, ex, "移动数据时出现异常！");
            }
        }

        /// <summary>
        /// 取消选定信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            try
            {
                // Here the guard tests for an active row rather than for the row count.
                if (FMSubjEltSelectForm.grdRight.ActiveSheet.ActiveRow == null)
                {
                    ShowExclamationMsg("没有要移动的信息！");
                    return;
                }

                // Mirror of btnRight_Click: the right grid's active row is appended to the left
                // grid, removed from the right, and the left grid is re-sorted.
                int rowIndex = FMSubjEltSelectForm.grdRight.ActiveSheet.ActiveRowIndex;
                int newRowIndex = FMSubjEltSelectForm.grdLeft.ActiveSheet.RowCount;

                FMSubjEltSelectForm.grdLeft.ActiveSheet.RowCount++;

                FMSubjEltSelectForm.grdLeft.Sheets[0].Cells[newRowIndex, 0].Value = FMSubjEltSelectForm.grdRight.Sheets[0].Cells[rowIndex, 0].Value;
                FMSubjEltSelectForm.grdLeft.Sheets[0].Cells[newRowIndex, 1].Value = FMSubjEltSelectForm.grdRight.Sheets[0].Cells[rowIndex, 1].Value;
                FMSubjEltSelectForm.grdLeft.Sheets[0].Rows[newRowIndex].Tag = FMSubjEltSelectForm.grdRight.Sheets[0].Rows[rowIndex].Tag;

                FMSubjEltSelectForm.grdRight.ActiveSheet.RemoveRows(rowIndex, 1);

                mFMSubjEltSelectForm.grdLeft.ActiveSheet.SortRows(0, true, false);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.mFMSubjEltSelectForm, ex, "移动数据时出现异常！");
            }
        }

        /// <summary>
        /// 取消选定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuanLeft_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of btnQuanRight_Click: the left grid is rebuilt from the full Elementlist
                // and the right grid is emptied, so every item returns to the left.
                if (FMSubjEltSelectForm.grdRight.ActiveSheet.RowCount == 0)
                {
                    ShowExclamationMsg("没有要移动的信息！");
                    return;
                }

                List<ElementItem> list = this.Elementlist;
                try
                {
                    FMSubjEltSelectForm.grdLeft.Sheets[0].RowCount = list.Count;

                    for (int i = 0; i < list.Count; i++)
                    {
                        ElementItem eItem = list[i];
                        FMSubjEltSelectForm.grdLeft.Sheets[0].Cells[i, 0].Value = eItem.ElementItemCode;
                        FMSubjEltSelectForm.grdLeft.Sheets[0].Cells[i, 1].Value = eItem.ElemnetItemName;
                        FMSubjEltSelectForm.grdLeft.Sheets[0].Rows[i].Tag = eItem;
                    }

                    FMSubjEltSelectForm.grdLeft.Sheets[0].SortRows(0, true, false);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // Cleared only after the rebuild succeeds, as in btnQuanRight_Click.
                FMSubjEltSelectForm.grdRight.ActiveSheet.Rows.Count = 0;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.mFMSubjEltSelectForm, ex, "移动数据时出现异常！");
            }
        }

        /// <summary>
        /// 左边表格双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadLeft_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Reuses the button handler; that handler never reads the null sender and args.
            btnRight_Click(null, null);
        }

        /// <summary>
        /// 右边双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadRight_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Same as above, for moving a right-grid row back to the left.
            btnLeft_Click(null, null);
        }

        /// <summary>
        /// 加载信息项
        /// </summary>
        private void LoadSubjEltInfoList()
        {
            try
            {
                // The right grid is cleared first so that a reload does not keep rows from an
                // earlier selection.
                FMSubjEltSelectForm.grdRight.ActiveSheet.Rows.Count = 0;
                // Items are fetched by the element's REFFIELDCODE and the current AcctID; the
                // result is kept for the move-all buttons.
                this.Elementlist = FMPTElementService.GetElementItemsByFieldCode(Fmeltm.REFFIELDCODE,this.AcctID);

                // A node with no children starts with every item on the left; otherwise the
                // earlier selection is restored on the right.
                if (FMSubjEltSelectForm.EleTn.Nodes.Count == 0)
                {
                    DisplySubjelt(Elementlist);
                }
                else
                {
                    DisplySaveSubjelt(Elementlist);
                }
            }
            catch (Exception ex)
            {
                
                // Errors pass up to OnFormLoad, which shows them.
                throw  ex;
            } 
        }

        /// <summary>
        /// 上边数据库展示
        /// </summary>
        /// <param name="list">信息项实体列表</param>
        private void DisplySubjelt(List<ElementItem> list)
        {
            try
            {
                // Sizing the sheet to list.Count means each fill replaces the grid's contents; an
                // empty list leaves the grid empty.
                FMSubjEltSelectForm.grdLeft.Sheets[0].RowCount = list.Count;

                for (int i = 0; i < list.Count; i++)
                {
                    ElementItem eItem = list[i];
                    FMSubjEltSelectForm.grdLeft.Sheets[0].Cells[i, 0].Value = eItem.ElementItemCode;
                    FMSubjEltSelectForm.grdLeft.Sheets[0].Cells[i, 1].Value = eItem.ElemnetItemName;
                    FMSubjEltSelectForm.grdLeft.Sheets[0].Rows[i].Tag = eItem;
                }

                FMSubjEltSelectForm.grdLeft.Sheets[0].SortRows(0, true, false);
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

        }
        
        /// <summary>
        /// 下边数据库展示
        /// </summary>
        /// <param name="list">信息项实体列表</param>
        private void DisplySaveSubjelt(List<ElementItem> list)
        {
            try
            {
                // This check repeats the caller's, so when called from LoadSubjEltInfoList only
                // the else branch runs.
                if (FMSubjEltSelectForm.EleTn.Nodes.Count == 0)
                {
                    this.DisplySubjelt(list);
                }
                else
                {
                    // Both paths fill the left grid with every item before the saved selection is
                    // taken out of it.
                    DisplySubjelt(list);

                    // Each tree child becomes a right row, and the first left row with the same
                    // ElementItemID is removed: with items 1, 2 and 3 and one saved child for item
                    // 2, the left grid ends with 1 and 3 and the right grid with 2.
                    FMSubjEltSelectForm.grdRight.ActiveSheet.RowCount = mFMSubjEltSelectForm.EleTn.Nodes.Count;
                    ElementItem eItem = default(ElementItem);
                    for (int i = 0; i < mFMSubjEltSelectForm.EleTn.Nodes.Count; i++)
                    {
                        eItem = ((ElementItem)(mFMSubjEltSelectForm.EleTn.Nodes[i].Tag));
                        FMSubjEltSelectForm.grdRight.ActiveSheet.Cells[i, 0].Value = eItem.ElementItemCode;
                        FMSubjEltSelectForm.grdRight.ActiveSheet.Cells[i, 1].Value = eItem.ElemnetItemName;
                        FMSubjEltSelectForm.grdRight.ActiveSheet.Rows[i].Tag = eItem;

                        for (int j = 0; j < FMSubjEltSelectForm.grdLeft.ActiveSheet.Rows.Count; j++)
                        {
                            // A saved item that is no longer in the fetched list matches no left
                            // row, so it stays on the right and nothing is removed.
                            if (((ElementItem)(FMSubjEltSelectForm.grdLeft.ActiveSheet.Rows[j].Tag)).ElementItemID == eItem.ElementItemID)
                            {
                                FMSubjEltSelectForm.grdLeft.ActiveSheet.RemoveRows(j, 1);
                                break;
                            }
                        }
                    }
                    // The right grid is sorted once, after all saved items are placed.
                    FMSubjEltSelectForm.grdRight.ActiveSheet.SortRows(0, true, false);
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

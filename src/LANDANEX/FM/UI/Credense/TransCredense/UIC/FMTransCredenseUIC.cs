/*
 * Drives a year-end transfer voucher form: the user adds source subjects to fpSpread1, picks a
 * target subject, a voucher type and a style, and the make button builds and saves one voucher
 * whose entries come from the database. The subject picker dialog feeds SetSubjectInfo, which
 * appends balance rows and then calls the selection handler by hand so that fpSpread2 is rebuilt
 * for the subject in row 0. Column 0 of fpSpread1 holds each subject ID as text; GetCurSubjectID,
 * the selection handler and MakeCred all read it back. oldRowIndex is shared by the selection and
 * type-change handlers, so clearing the grid makes the next selection reload. OnFormLoad fills the
 * voucher type list, and closes the form when there are none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using LANDANEX.DC;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.Model.Credense.CredType;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.Framework;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.TransCredense.UIC
{
    class FMTransCredenseUIC:FMTranBaseUIC
    {
        LANDANEX.FM.UI.Credense.TransCredense.Forms.FMTransCredenseForm fmTransCredenseForm;

        public LANDANEX.FM.UI.Credense.TransCredense.Forms.FMTransCredenseForm FmTransCredenseForm
        {
            get { return fmTransCredenseForm; }
            set { fmTransCredenseForm = value; }
        }

        /// <summary>
        /// Row of fpSpread1 whose detail is shown in fpSpread2; -1 means no row, so any next
        /// selection reloads the detail.
        /// </summary>
        int oldRowIndex;
        /// <summary>
        /// Hooks every handler to the form's controls, so the form must be fully built before this
        /// controller is created.
        /// </summary>
        public FMTransCredenseUIC(LANDANEX.FM.UI.Credense.TransCredense.Forms.FMTransCredenseForm fmTransCredenseForm)
            : base(fmTransCredenseForm)
        {
            FmTransCredenseForm = fmTransCredenseForm;
            oldRowIndex = -1;

            FmTransCredenseForm.txtConvrtSubj.EditorButtonClick += new EditorButtonEventHandler(txtConvrtSubj_EditorButtonClick);
            FmTransCredenseForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlbMain_ToolClick);
            fmTransCredenseForm.btnSelect.Click += new EventHandler(btnSelect_Click);
            fmTransCredenseForm.fpSpread1.SelectionChanged+=new SelectionChangedEventHandler(fpSpread1_SelectionChanged);
            fmTransCredenseForm.cmbType.SelectedIndexChanged += new EventHandler(cmbType_SelectedIndexChanged);
            fmTransCredenseForm.txtConvrtSubj.KeyPress += new KeyPressEventHandler(txtConvrtSubj_KeyPress);
        }

        #region "Init"

        /// <summary>
        /// 调用GUIC的窗体加载
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // 初始套用框架内置的初始化（表格初始化等）
                base.OnFormLoad(e);

                // Columns 4, 5, 6 and 8 get the decimal cell type because SetSubjectInfo puts
                // amounts there (opening amount, debit and credit accumulations, closing amount);
                // columns 3 and 7 hold the debit/credit direction instead.
                SetCellDicimalType(fmTransCredenseForm.fpSpread1, 4, "-", 15, 2);
                SetCellDicimalType(fmTransCredenseForm.fpSpread1, 5, "-", 15, 2);
                SetCellDicimalType(fmTransCredenseForm.fpSpread1, 6, "-", 15, 2);
                SetCellDicimalType(fmTransCredenseForm.fpSpread1, 8, "-", 15, 2);
                //生成凭证类别
                List<FMCredTypeModel> ls = CredTypeService.Select(ApplicationContext.BusinessParameters.AcctID);
                // A null or empty type list closes the form, and the return skips the rest of the
                // setup.
                if (ls == null || ls.Count == 0)
                {
                    ShowInformationMsg("请首先设置凭证类别");
                    fmTransCredenseForm.Close();
                    return;
                }
                // DisplayMember and ValueMember are set before DataSource; MakeCred reads
                // SelectedValue as the CREDTYPEID of the chosen type.
                fmTransCredenseForm.cmbCredType.DisplayMember = "CREDTYPENAME";
                fmTransCredenseForm.cmbCredType.ValueMember = "CREDTYPEID";
                fmTransCredenseForm.cmbCredType.DataSource = ls;
                fmTransCredenseForm.cmbCredType.SelectedIndex = 0;

                // The make button stays disabled until SetSubjectInfo receives at least one
                // subject.
                fmTransCredenseForm.tsbMakeCred.Enabled = false;

                // cmbStyle is set to index 0 before cmbType changes; the type handler swaps the
                // item texts in place, so index 0 stays selected and only its text changes.
                fmTransCredenseForm.cmbStyle.SelectedIndex = 0;
                // If this changes the index, cmbType_SelectedIndexChanged runs, which clears both
                // grids and sets the cmbStyle labels for type 3.
                fmTransCredenseForm.cmbType.SelectedIndex =3;
                fmTransCredenseForm.cmbPayType.SelectedIndex = 0;

                // The pay type controls are shown only when the account's ACCTPROP is 243 and a
                // PAYTYPE element exists with ISUSED nonzero. MakeCred makes the same ACCTPROP
                // test before it reads cmbPayType.
                if (AccountService.FindAccount(AcctID).ACCTPROP == 243)
                {
                    FMElementModel eleModel = FMElementService.FindFMElement(AcctID, "PAYTYPE");
                    if (eleModel != null && eleModel.ISUSED!= 0)
                    {
                        fmTransCredenseForm.cmbPayType.Visible = true;
                        fmTransCredenseForm.lbPayType.Visible = true;
                    }
                    else
                    {
                        fmTransCredenseForm.cmbPayType.Visible = false;
                        fmTransCredenseForm.lbPayType.Visible = false;
                    }
                }
                else
                {
                    fmTransCredenseForm.cmbPayType.Visible = false;
                    fmTransCredenseForm.lbPayType.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including a missing account, shows a message and leaves the
                // form open.
                ShowErrorMsg("初始化时发生异常！", ex);
            }
        }
        #endregion

        /// <summary>
        /// 获取选择的科目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                LANDANEX.FM.UI.Credense.TransCredense.Forms.FMTransSubjSelForm Subselfrm = new LANDANEX.FM.UI.Credense.TransCredense.Forms.FMTransSubjSelForm();
                // The picker form is given a controller class by its full type name as a string.
                Subselfrm.Para4 = "LANDANEX.FM.UI.Credense.TransCredense.UIC.FMTransSubjSelUIC";
                // SubjTypeID is the cmbType index plus one, so with the default index 3 the picker
                // gets 4.
                Subselfrm.SubjTypeID = fmTransCredenseForm.cmbType.SelectedIndex+1;
                // Passes the subject IDs already listed in fpSpread1 to the picker.
                Subselfrm.ExistedSubjects = GetCurSubjectID();
                DialogResult dlgrst = Subselfrm.ShowDialog(FmTransCredenseForm);
                // If the dialog is not confirmed, subjs stays null and SetSubjectInfo adds
                // nothing.
                List<FMSubjectModel> subjs = null;
                if (dlgrst == DialogResult.OK)
                {
                    subjs = Subselfrm.SelectedSubject;
                }

                SetSubjectInfo(subjs);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("选择来源科目出现异常！", ex);
            }
        }

        /// <summary>
        /// 按回车选择科目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtConvrtSubj_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the Enter key; other keys are left to the text box.
            if (e.KeyChar == 13)
            {
                // Looks up the typed text as a subject of the current account.
                FMSubjectModel subjMod = FMSubjectService.FindFMSubject(AcctID, fmTransCredenseForm.txtConvrtSubj.Text);
                if (subjMod != null)
                {
                    // Only a leaf subject is accepted. Its SUBJID goes into Tag, which MakeCred
                    // reads as the target subject, and the text becomes "[code]name", e.g. code
                    // 101 and name Cash give "[101]Cash". A non-leaf or unknown subject leaves Tag
                    // as it was.
                    if (subjMod.ISLEAF == 1)
                    {
                        fmTransCredenseForm.txtConvrtSubj.Tag = subjMod.SUBJID;
                        fmTransCredenseForm.txtConvrtSubj.Text = "[" + subjMod.SUBJCODE + "]" + subjMod.SUBJNAME;
                    }
                    else
                    {
                        ShowInformationMsg("必须输入末级科目!");
                        return;
                    }
                }
                else
                    ShowInformationMsg("输入了不存在的科目!");
            }
        }

        /// <summary>
        /// 切换制证类型时，清空数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching the type discards the listed subjects; oldRowIndex is reset so the next
            // selection reloads fpSpread2.
            fmTransCredenseForm.fpSpread1.ActiveSheet.RowCount = 0;
            oldRowIndex = -1;
            fmTransCredenseForm.fpSpread2.ActiveSheet.RowCount = 0;
            // fpSpread2 drops back to a single blank column until a subject row is selected again.
            fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount = 1;
            fmTransCredenseForm.fpSpread2.ActiveSheet.Columns[0].Label = " ";
            // Indexes 0 and 4 label the styles debit first, indexes 1 to 3 credit first. MakeCred
            // matches cmbStyle.Text against these four labels.
            switch (fmTransCredenseForm.cmbType.SelectedIndex)
            {
                case 0:                                                            //增加累计
                case 4:                                                            //应付款转负债
                    fmTransCredenseForm.cmbStyle.Items[0] = "一借一贷";
                    fmTransCredenseForm.cmbStyle.Items[1] = "一借多贷";
                    break;
                case 1:                                                            //减少累计
                case 2:                                                            //费用结转
                case 3:                                                            //本年盈余转入累计盈余
                    fmTransCredenseForm.cmbStyle.Items[0] = "一贷一借";
                    fmTransCredenseForm.cmbStyle.Items[1] = "一贷多借";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 焦点行切换时，显示制证辅助项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void fpSpread1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // fpSpread2 is rebuilt only when the active row differs from the last loaded row,
                // so moving within one row does no queries.
                if (oldRowIndex != fmTransCredenseForm.fpSpread1.ActiveSheet.ActiveRowIndex)
                {
                    oldRowIndex = fmTransCredenseForm.fpSpread1.ActiveSheet.ActiveRowIndex;
                    // The subject ID is read from the row in e.Range, not from ActiveRowIndex;
                    // SetSubjectInfo passes a range at row 0.
                    int subjectID = int.Parse(fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[e.Range.Row, 0].Text);
                    InitCredItemGrid(subjectID);
                    // InitCredItemGrid leaves exactly two columns when the subject has no
                    // auxiliary elements, so there is nothing to query.
                    if (fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount == 2)
                    {
                        return;
                    }

                    // The grid layout is column 0 for the subject, one column per element, then
                    // debit and credit, so ColumnCount minus 3 is the element count. With 2
                    // elements there are 5 columns, the arrays get length 2, and the loop reads
                    // columns 1 and 2.
                    string[] fields = new string[fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount - 3];
                    string[] fieldCodes = new string[fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount - 3];
                    for (int i = 1; i < fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount - 2; i++)
                    {
                        FMSubjeltModel subjltModel = (FMSubjeltModel)fmTransCredenseForm.fpSpread2.ActiveSheet.Columns[i].Tag;
                        fieldCodes[i - 1] = subjltModel.ACCTELTCODE;
                        fields[i - 1] = subjltModel.REFFIELDCODE;
                    }
                    // The result is indexed with the same column numbers as fpSpread2, so its
                    // columns must line up with the grid: subject first, then one per field, then
                    // the two amounts.
                    DataTable dt = CredenseService.GetRecoOfSubject(ApplicationContext.BusinessParameters.AcctID, subjectID, fields);
                    int RowCount;
                    fmTransCredenseForm.fpSpread2.ActiveSheet.RowCount = RowCount = dt.Rows.Count;

                    for (int i = 0; i < RowCount; i++)
                    {
                        //第一列，科目
                        fmTransCredenseForm.fpSpread2.ActiveSheet.Cells[i, 0].Value = dt.Rows[i][0].ToString();
                        //第二列开始，辅助项
                        for (int j = 1; j < fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount - 2; j++)
                        {
                            // Each element column's Tag holds the FMSubjeltModel that
                            // InitCredItemGrid stored there.
                            FMSubjeltModel subjltModel = fmTransCredenseForm.fpSpread2.ActiveSheet.Columns[j].Tag as FMSubjeltModel;
                            // Elements with an ACCTELTCODE hold item IDs. The ID in the row is
                            // resolved to an item, shown as "[code]name" (or just the name when it
                            // has no code), and its ID is kept in the cell Tag. Other columns show
                            // the raw value and keep it in Tag.
                            if (subjltModel.ACCTELTCODE != null && subjltModel.ACCTELTCODE != "")
                            {
                                ElementItem itm = FMPTElementService.GetSingleElementItemByEltCode(subjltModel.REFFIELDCODE, AcctID, Convert.ToInt32(dt.Rows[i][j]));
                                if (itm.ElementItemCode != null)
                                {
                                    fmTransCredenseForm.fpSpread2.ActiveSheet.Cells[i, j].Value = "[" + itm.ElementItemCode + "]" + itm.ElemnetItemName;  
                                }
                                else
                                {
                                    fmTransCredenseForm.fpSpread2.ActiveSheet.Cells[i, j].Value = itm.ElemnetItemName;  
                                }
                                fmTransCredenseForm.fpSpread2.ActiveSheet.Cells[i, j].Tag = itm.ElementItemID;
                            }
                            else
                            {
                                fmTransCredenseForm.fpSpread2.ActiveSheet.Cells[i, j].Value = dt.Rows[i][j];
                                fmTransCredenseForm.fpSpread2.ActiveSheet.Cells[i, j].Tag = dt.Rows[i][j];
                            }
                        }
                        // The last two columns, debit and credit accumulations, are copied
                        // straight from the same positions in the result.
                        fmTransCredenseForm.fpSpread2.ActiveSheet.Cells[i, fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount - 2].Value = dt.Rows[i][fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount - 2];
                        fmTransCredenseForm.fpSpread2.ActiveSheet.Cells[i, fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount - 1].Value = dt.Rows[i][fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount - 1];
                    }
                    //调整宽度
                    for (int j = 1; j < fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount-2; j++)
                    {
                        // Each element column is set to 100 first and then to the width its
                        // content prefers.
                        fmTransCredenseForm.fpSpread2.ActiveSheet.Columns[j].Width = 100;
                        fmTransCredenseForm.fpSpread2.ActiveSheet.Columns[j].Width = (float)fmTransCredenseForm.fpSpread2.ActiveSheet.GetPreferredColumnWidth(j);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the queries or parsing are shown with the exception's own message,
                // and the grid keeps whatever was filled so far.
                ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// 点击编辑按钮时处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtConvrtSubj_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                // 启动科目录入框;
                ElementItem itm = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
                // Text and Tag change only when the returned item has a code; otherwise the
                // previous target subject remains. Tag gets the item ID, which MakeCred uses as
                // the target subject.
                if (itm.ElementItemCode != null)
                {
                    string code = "[" + itm.ElementItemCode + "]" + itm.ElemnetItemName;
                    fmTransCredenseForm.txtConvrtSubj.Text = code;
                    fmTransCredenseForm.txtConvrtSubj.Tag = itm.ElementItemID;
                }

            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// 工具栏按钮的单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tlbMain_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Buttons are matched by their caption text, so a caption change stops its action.
                switch (e.ClickedItem.Text)
                {
                    case "制证":
                    {
                        string errMsg = "";
                        // MakeCred fills errMsg when it returns false; an exception thrown from it
                        // reaches the catch below.
                        if (MakeCred(ref errMsg))
                        {
                            ShowInformationMsg("制证成功！");
                        }
                        else
                        {
                            ShowInformationMsg(errMsg);
                        }
                        break;
                    }
                    case "关闭":
                        fmTransCredenseForm.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("单击工具栏时发生错误！", ex);
            }
        }

        /// <summary>
        /// Collects the subject IDs in column 0 of every fpSpread1 row, skipping blank cells; an
        /// empty grid gives an empty list.
        /// </summary>
        private List<int> GetCurSubjectID()
        {
            List<int> subjIds = new List<int>();
            for (int i = 0; i < fmTransCredenseForm.fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i, 0].Text))
                {
                    subjIds.Add(Convert.ToInt32(fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i, 0].Text));
                }
            }
            return subjIds;
        }

        /// <summary>
        /// 显示所选科目的余额信息
        /// </summary>
        /// <param name="subjects"></param>
        private void SetSubjectInfo(List<FMSubjectModel> subjects)
        {
            try
            {
                // The wait cursor is reset in finally even when a service call throws; the
                // exception itself goes on to btnSelect_Click.
                fmTransCredenseForm.Cursor = Cursors.WaitCursor;
                if (subjects != null && subjects.Count > 0)
                {
                    fmTransCredenseForm.tsbMakeCred.Enabled = true;
                    int subjCount = subjects.Count;
                    List<int> listSubjID = new List<int>();

                    for (int i = 0; i < subjCount;i++ )
                    {
                        listSubjID.Add(subjects[i].SUBJID);
                    }

                    // The close date is the first five characters of AcctBeginDate followed by
                    // "13-31", so a begin date starting "YYYY-MM" gives "YYYY-13-31".
                    List<SubjBalance> SBoperation = AcctBookService.GetSubjectBalanceByCloseDate(AcctID, listSubjID, ApplicationContext.BusinessParameters.AcctBeginDate.Substring(0, 5) + "13-31",true);

                    // The number of new rows comes from the balance list, not from the subject
                    // list, and the rows are appended after the existing ones at iRow.
                    subjCount = SBoperation.Count;
                    int iRow = fmTransCredenseForm.fpSpread1.ActiveSheet.RowCount;
                    fmTransCredenseForm.fpSpread1.ActiveSheet.RowCount = iRow + subjCount;

                    for (int i = 0; i < subjCount; i++)
                    {
                        SubjBalance subjBalance = SBoperation[i];
                        // Subject ID, code and name come from FindFMSubjectBlc, while the amounts
                        // come from the balance record.
                        FMSubjectBlcModel subjModel = FMSubjectBlcService.FindFMSubjectBlc(subjBalance.SubjID);
                        fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i + iRow, 0].Value = subjModel.SUBJID.ToString();
                        fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i + iRow, 1].Value = subjModel.SUBJCODE;
                        fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i + iRow, 2].Value = subjModel.SUBJNAME;

                        //期初余额，借/贷
                        fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i + iRow, 3].Value = subjBalance.OpenBlc.DC;
                        //期初余额，金额
                        fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i + iRow, 4].Value = subjBalance.OpenBlc.BlcValue;
                        //累发生额，借累
                        fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i + iRow, 5].Value = subjBalance.CloseBlc.DebtAddup;
                        //累发生额，贷累
                        fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i + iRow, 6].Value = subjBalance.CloseBlc.CrdtAddup;
                        //期末余额，借/贷
                        fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i + iRow, 7].Value = subjBalance.CloseBlc.DC;
                        //期末余额，金额
                        fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i + iRow, 8].Value = subjBalance.CloseBlc.BlcValue;
                    }
                    // Calls the selection handler with a range at row 0. It reloads only when
                    // ActiveRowIndex differs from oldRowIndex, and when it does, it loads the
                    // subject in row 0.
                    fpSpread1_SelectionChanged(this,new SelectionChangedEventArgs(new SpreadView(),new CellRange(0,1,1,1)));
                }
            }
            finally
            {
                fmTransCredenseForm.Cursor = Cursors.Default;
            }
            
        }

        /// <summary>
        /// 初始化制证表格
        /// </summary>
        /// <param name="subjectID"></param>
        private void InitCredItemGrid(int subjectID)
        {
            try
            {
                // A null element list leaves fpSpread2 exactly as it was.
                List<FMSubjeltModel> subjelts = FMSubjEltService.FindAllFMSubjelt(subjectID);
                if (subjelts == null)
                {
                    return;
                }
               
                // With no elements the grid holds just the two amount columns; the selection
                // handler takes a column count of 2 as the sign that there are no records to load.
                if (subjelts.Count == 0)
                {
                    fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount = 2;
                    fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, 0].Text = "本期借方累计额";
                    fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnHeader.Columns[0].Width = 100;
                    fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, 1].Text = "本期贷方累计额";
                    fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnHeader.Columns[1].Width = 100;
                    fmTransCredenseForm.fpSpread2.ActiveSheet.RowCount = 0;
                    return;
                }

                int count = subjelts.Count;
                // Adds three columns around the elements: with 2 elements, column 0 is the code,
                // columns 1 and 2 are elements, and columns 3 and 4 are the debit and credit
                // amounts.
                fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnCount = count + 3;
                fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, 0].Text = "科目编码";
                fmTransCredenseForm.fpSpread2.ActiveSheet.Columns[0].Width = 100;
                for (int i = 0; i < count; i++)
                {
                    fmTransCredenseForm.fpSpread2.ActiveSheet.Columns[i + 1].CellType = new TextCellType();
                    fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, i + 1].Value = subjelts[i].ACCTELTNAME;
                    fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, i + 1].Tag = subjelts[i].ACCTELTCODE;
                    // The column Tag keeps the whole element model, which the selection handler
                    // casts back to build its field lists.
                    fmTransCredenseForm.fpSpread2.ActiveSheet.Columns[i + 1].Tag = subjelts[i];
                }
                SetCellDicimalType(fmTransCredenseForm.fpSpread2, count + 1, "-", 15, 2);
                SetCellDicimalType(fmTransCredenseForm.fpSpread2, count + 2, "-", 15, 2);
                  
                fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, count + 1].Text = "本期借方累计额";
                fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnHeader.Columns[count + 1].Width = 100;
                fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, count + 2].Text = "本期贷方累计额";
                fmTransCredenseForm.fpSpread2.ActiveSheet.ColumnHeader.Columns[count + 2].Width = 100;
                // Rows are cleared here; the selection handler fills them after the layout is set.
                fmTransCredenseForm.fpSpread2.ActiveSheet.RowCount = 0;
            }
            catch (Exception)
            {
                throw;
            }
        }

         /// <summary>
        /// 制证处理
        /// </summary>
        /// <returns></returns>
        private bool MakeCred(ref string errMsg)
        {
            try
            {
                fmTransCredenseForm.Cursor = Cursors.WaitCursor;
                
                FMCredenseModel credModel = new FMCredenseModel();
                int rowCount = fmTransCredenseForm.fpSpread1.ActiveSheet.RowCount;
                // A null Tag converts to 0, which the check below reports as no target subject.
                int toSubjectID = Convert.ToInt32(fmTransCredenseForm.txtConvrtSubj.Tag);
                string payType = "";
                int recoNo = 1;
                DataTable dt = null;
                Type t = typeof(FMCredItemModel);
                PropertyInfo pi = null;
                string sTrans = fmTransCredenseForm.cmbStyle.Text;


                // For the account type with ACCTPROP 243, pay type index 1 or 2 looks up the
                // PAYTYPE item with code "02" or "03" and builds a filter clause such as " and
                // paytype=7 " for item ID 7. Index 0 adds no filter.
                if (AccountService.FindAccount(AcctID).ACCTPROP == 243)
                {
                    if (fmTransCredenseForm.cmbPayType.SelectedIndex == 1)
                    {
                        ElementItem itm = FMPTElementService.GetSingleElementItemByItemCode("PAYTYPE", "02");
                        payType = string.Format(" and paytype={0} ", itm.ElementItemID);
                        
                    }
                    if (fmTransCredenseForm.cmbPayType.SelectedIndex == 2)
                    {
                        ElementItem itm = FMPTElementService.GetSingleElementItemByItemCode("PAYTYPE", "03");
                        payType = string.Format(" and paytype={0} ", itm.ElementItemID);
                    }
                }

                // With no source rows or no target, errMsg is set and no voucher number is taken.
                if (rowCount == 0)
                {
                    errMsg = "请选择要转账的科目!";
                    return false;
                }
                if (toSubjectID == 0)
                {
                    errMsg = "请选择转入科目!";
                    return false;
                }

                // The header is filled before the entries. GetCredNo is called after the account,
                // term, type and dates are assigned, so it receives a model with those already
                // set.
                credModel.CREDID = CredenseService.GetSno();
                credModel.CREDTYPEID = Convert.ToInt32(fmTransCredenseForm.cmbCredType.SelectedValue);
                credModel.MAKEDATE = ApplicationContext.BusinessParameters.UserLoginTime.ToString("yyyy-MM-dd");
                credModel.MAKETIME = CredenseService.GetServerData().ToString("HH:mm:ss");
                credModel.APPNUM = 0;
                credModel.MAKER = ApplicationContext.BusinessParameters.UserID;
                credModel.ACCTID = ApplicationContext.BusinessParameters.AcctID;
                credModel.ACCTTERM = ApplicationContext.BusinessParameters.AcctTerm;
                credModel.CREDNO = CredenseService.GetCredNo(credModel);
                credModel.CREDSTATUS = 1;
                credModel.ISAUTO = 1;
                credModel.CREDITEM = new List<FMCredItemModel>();

                // Each of the four style labels from cmbType_SelectedIndexChanged takes the branch
                // below; any other text adds no entries.
                switch (sTrans)
                {
                    case "一借多贷":
                    case "一贷多借":
                    case "一借一贷":
                    case "一贷一借":
                        List<int> subjectIDs = new List<int>();
                        for (int i = 0; i < rowCount; i++)
                        {
                            // Every row's column 0 must hold a number.
                            int subjectID = int.Parse(fmTransCredenseForm.fpSpread1.ActiveSheet.Cells[i, 0].Text);
                            subjectIDs.Add(subjectID);
                        }

                        // Each row returned names a source subject and an element it lacks; any
                        // such row stops the voucher.
                        dt = CredenseService.CheckEleOfSubject(ApplicationContext.BusinessParameters.AcctID, subjectIDs, toSubjectID);
                        errMsg = "";
                        //检测对方科目是否都有辅助项
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                errMsg += string.Format("科目：“{0}”没有对应的辅助项(“{1}”)！\r\n", dt.Rows[i]["SUBJCODE"], dt.Rows[i]["REFFIELDNAME"]);
                                // After the tenth message (i is 9), when more rows remain,
                                // "......" is added and the list stops. With 15 rows the message
                                // has 10 lines plus the ellipsis; with exactly 10 rows there is no
                                // ellipsis.
                                if (i == 9 && i != dt.Rows.Count - 1)
                                {
                                    errMsg += "......";
                                    break;
                                }
                            }
                            return false;
                        }
                        //检测辅助项的引用值是否有未定义的
                        List<FMElementModel> eltModels =  FMElementService.FindAllEltFMElement(ApplicationContext.BusinessParameters.AcctID);
                        if (eltModels != null && eltModels.Count > 0)
                        {
                            errMsg = "";
                            for (int i = 0; i < eltModels.Count; i++)
                            {
                                // Elements with ISUSED 0 or without an ACCTELTCODE are not
                                // checked.
                                if (eltModels[i].ISUSED == 0)
                                    continue;
                                if (eltModels[i].ACCTELTCODE != null && eltModels[i].ACCTELTCODE != "")
                                {
                                    // The first element with offending rows ends the check; each
                                    // message names the term and voucher number from the row,
                                    // capped at ten as above.
                                    dt = CredenseService.CheckEltNullOfCredense(ApplicationContext.BusinessParameters.AcctID, subjectIDs, eltModels[i]);
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        for (int j = 0; j < dt.Rows.Count; j++)
                                        {
                                            errMsg += string.Format("检测到“{0}{1}”凭证上的辅助项(“{2}”)有未定义的或是不合法数值！\r\n", dt.Rows[j]["ACCTTERM"].ToString(), dt.Rows[j]["CREDNO"].ToString(), dt.Rows[j]["FIELD"].ToString(),"");
                                            if (j == 9 && j != dt.Rows.Count - 1)
                                            {
                                                errMsg += "......";
                                                break;
                                            }
                                        }
                                        return false;
                                    }
                                }

                            }
                        }

                        // The one-to-one styles call the query without the extra flag; the
                        // one-to-many styles pass true.
                        if (sTrans == "一借一贷" || sTrans == "一贷一借")
                        {
                            dt = CredenseService.GetCredRecoDtOfSubjList(ApplicationContext.BusinessParameters.AcctID, subjectIDs, toSubjectID, payType);
                        }
                        else
                        {
                            dt = CredenseService.GetCredRecoDtOfSubjList(ApplicationContext.BusinessParameters.AcctID, subjectIDs, toSubjectID, payType, true);
                        }

                        if (dt == null || dt.Rows.Count == 0)
                        {
                            // errMsg was reset to empty by the checks above, so this message
                            // stands alone.
                            errMsg += "当前范围内没有要制证的数据！";
                            return false;
                        }


                        for (int i = 0; i < dt.Rows.Count; ++i)
                        {
                            // Rows with FUNDS equal to zero add no entry. Each kept row gets a
                            // fresh entry with consecutive RECONO values from 1, so FUNDS of 5, 0
                            // and 3 give entries numbered 1 and 2.
                            if (dt.Rows[i]["FUNDS"] != null && double.Parse(dt.Rows[i]["FUNDS"].ToString()) != 0)
                            {
                                FMCredItemModel recoModel = new FMCredItemModel();
                                recoModel.ABSTNAME = "年终转账";
                                recoModel.CREDID = credModel.CREDID;
                                recoModel.RECOID = CredenseService.GetCredRecoID();
                                recoModel.RECONO = recoNo++;
                                credModel.CREDITEM.Add(recoModel);
                                for (int j = 0; j < dt.Columns.Count; ++j)
                                {
                                    // Each result column whose name matches a property of
                                    // FMCredItemModel is converted to that property's type and
                                    // written to the entry just added; other columns are ignored.
                                    pi = t.GetProperty(dt.Columns[j].ColumnName);
                                    if (pi != null)
                                        pi.SetValue(credModel.CREDITEM[credModel.CREDITEM.Count - 1],
                                                    Convert.ChangeType(dt.Rows[i][j], pi.PropertyType), null);

                                }
                            }
                        }
                        break;
                    default: break;
                }


                int credID = 0;
                // The voucher is saved only after ValidateNewCred succeeds; both calls write their
                // reason into errMsg on failure.
                if (CredenseService.ValidateNewCred(FMBusinessParas.AcctID, FMBusinessParas, ref errMsg))
                {
                    if (CredenseService.SaveCred(FMBusinessParas.AcctID, FMBusinessParas, credModel, ref  credID, ref errMsg))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions go back to tlbMain_ToolClick, which shows them.
                throw ex;
            }
            finally
            {
                // The cursor is restored on every return path and on exceptions.
                fmTransCredenseForm.Cursor = Cursors.Default;
            }
        }

    }
}

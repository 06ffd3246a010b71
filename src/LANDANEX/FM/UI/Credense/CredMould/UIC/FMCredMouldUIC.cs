/*
 * Drives the voucher-template grid, where each sheet row is one template. Column 0 holds the ID
 * ('0' for a row not yet stored), and its Tag can hold an entry list. Column 1 holds a three-digit
 * code, column 2 the name, column 3 the voucher-type ID, and columns 4 to 9 the summary settings.
 * FillData loads the account's templates from CredMouldService into the rows, and the toolbar and
 * cell handlers edit them. Save turns the rows back into models through GetModels, adds or updates
 * each one, then reloads. The isNotSave flag is set by edits and cleared by a save, and decides
 * whether closing asks first; Detail opens the entry form for the current row and takes back the
 * stored ID through an event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using LANDANEX.Framework;



using LANDANEX.FM.Model.Credense.CredMould;
using LANDANEX.FM.Model.Credense.CredType;

using LANDANEX.FM.UI.Credense.CredMould.Forms;
using LANDANEX.FM.UI.Credense.CredType.UIC;
using LANDANEX.FM.UI.BasicUIC;








namespace LANDANEX.FM.UI.Credense.CredMould.UIC
{
    /// <summary>
    /// 凭证模板控制器
    /// </summary>
    internal class FMCredMouldUIC:FMCredBaseUIC
    {
        #region 相关变量
        /// <summary>
        /// 凭证模板窗体
        /// </summary>
        FMCredMouldForm mFMCredMouldForm=null;

        /// <summary>
        /// 凭证模板数据
        /// </summary>
        FMCredMouldModel fmCredMouldModel = null;

        /// <summary>
        /// 凭证分录数据
        /// </summary>
        List<FMCredMouldItemModel> credMouldItemModels = null;

        /// <summary>
        /// 凭证模板列表
        /// </summary>
        List<FMCredMouldModel> lstCredMould = null;

        /// <summary>
        /// 凭证模板Sheet
        /// </summary>
        FarPoint.Win.Spread.SheetView fpsCredMould = null;

        /// <summary>
        /// 是否未保存过
        /// </summary>
        bool isNotSave = false;
        #endregion

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="businessForm"></param>
        public FMCredMouldUIC(FMCredMouldForm businessForm):base(businessForm)
        {
            // Subscribes to toolbar clicks, sheet edits, double-clicks on cells and form closing;
            // the actions in this class start from these handlers or from OnFormLoad.
            try
            {
                mFMCredMouldForm = businessForm;

                mFMCredMouldForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlmManager_ToolClick);

                //为Spread添加事件
                mFMCredMouldForm.drdCredMould.Change += new FarPoint.Win.Spread.ChangeEventHandler(drdCredMould_Change);
                mFMCredMouldForm.drdCredMould.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(drdCredMould_CellDoubleClick);

                mFMCredMouldForm.FormClosing += new FormClosingEventHandler(mFMCredMouldForm_FormClosing);

                // Every grid read and write below goes through this one sheet reference.
                fpsCredMould = mFMCredMouldForm.drdCredMould_Sheet1;

                //清空结果
                lstCredMould = new List<FMCredMouldModel>();


                //传入数据
                credMouldItemModels = mFMCredMouldForm.CredMouldItems;

                isNotSave = false;
            }
            catch (Exception ex)
            {
                
                throw ex ;
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 凭证模板窗体
        /// </summary>
        internal FMCredMouldForm FMCredMouldForm
        {
            get { return mFMCredMouldForm; }
            set { mFMCredMouldForm = value; }
        }

        /// <summary>
        /// 凭证模板数据
        /// </summary>
        internal FMCredMouldModel CredMouldModel
        {
            // Holds the template last built from the current row by Delete or Detail; the entry
            // form's saved event writes the new ID into it.
            get { return fmCredMouldModel; }
            set { fmCredMouldModel = value; }
        }

        /// <summary>
        /// 凭证分录数据
        /// </summary>
        internal List<FMCredMouldItemModel> CredMouldItemModels
        {
            get { return credMouldItemModels; }
            set { credMouldItemModels = value; }
        }

        /// <summary>
        /// 凭证模板列表
        /// </summary>
        internal List<FMCredMouldModel> CredMoulds
        {
            get { return lstCredMould; }
            set { lstCredMould = value; }
        }


        /// <summary>
        /// 是否未保存过
        /// </summary>
        public bool IsNotSave
        {
            // Set by cell edits and by the preset row in OnFormLoad, cleared after a save, and
            // read by the closing handler.
            set { isNotSave = value;}
            get { return isNotSave;}
        }
        #endregion

        #region 重写的方法

        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                base.OnFormLoad(e);

                FillData();
                // When the form was opened with entry items, a new row is appended to carry them
                // in its Tag. Its ID is '0', so it is stored as a new template, and its code
                // follows the row above: '007' parses to 7 and becomes '008'. A null item list
                // throws here and ends in the error message below.
                if (credMouldItemModels.Count > 0)
                {
                    fpsCredMould.AddRows(mFMCredMouldForm.drdCredMould_Sheet1.RowCount, 1);
                    fpsCredMould.Cells[fpsCredMould.RowCount-1, 1].Text = (int.Parse(fpsCredMould.Cells[fpsCredMould.RowCount - 2, 1].Text)+1).ToString("000");
                    fpsCredMould.Cells[fpsCredMould.RowCount - 1, 0].Text = "0";
                    //设置新凭证
                    fpsCredMould.Cells[fpsCredMould.RowCount - 1, 0].Tag = credMouldItemModels; 

                    // Focus goes to the name cell, and the form counts as unsaved, so closing
                    // before a save asks first.
                    fpsCredMould.SetActiveCell(fpsCredMould.RowCount - 1, 2);
                    isNotSave = true;
                    
                }



            }
            catch (Exception ex)
            {
                
                ShowErrorMsg("窗体加载时出现异常!", ex);
            }
            


        }

        #endregion


        #region 相关事件
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFMCredMouldForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Moves the active cell to column 0 of the current row before the unsaved check;
            // Close, Save, Detail and GetModelFromCurRow take the same step before reading rows.
            if(fpsCredMould.ActiveRow != null)
            {
            this.fpsCredMould.SetActiveCell(fpsCredMould.ActiveRowIndex, 0);
            }

            // Only an OK answer lets the form close; Cancel keeps it open with the edits in place.
            if (isNotSave)
            {
                if (ShowQuestionMsg("确定放弃当前尚未保存的数据吗?", MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }
        
        /// <summary>
        /// 明细处理事件
        /// </summary>
        /// <param name="sender">程序的发送对象</param>
        /// <param name="e">ySpread单元格单击事件参数类</param>
        private void drdCredMould_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // Only a double-click on the code column opens the entries; other columns edit as
                // usual.
                if (e.Column == 1)
                {
                    Detail();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("打开明细窗口时出现异常:\r\n" + ex.Message, ex);
            }
        }


        /// <summary>
        /// 数据改变事件
        /// </summary>
        /// <param name="sender">程序的发送对象</param>
        /// <param name="e">ySpread改变事件参数类</param>
        private void drdCredMould_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Keeps the summary flag in column 4 in line with its settings in columns 5 to 9.
            // Changing any of these settings turns the flag on, and turning the flag off clears
            // all of them.
            switch (e.Column)
            {
                case 5://摘要前缀
                case 6://增加单位名称
                case 7://增加年月
                case 8://增加日期
                case 9://摘要后缀
                    fpsCredMould.Cells[e.Row, 4].Text = "True";

                    break;
                case 4:
                    // The test ignores case, so 'false' and 'False' both clear the prefix, the
                    // suffix and the three inclusion flags.
                    if (fpsCredMould.Cells[e.Row, 4].Text.ToUpper() == "FALSE")
                    {
                        fpsCredMould.Cells[e.Row, 5].Text = "";
                        fpsCredMould.Cells[e.Row, 6].Text = "False";
                        fpsCredMould.Cells[e.Row, 7].Text = "False";
                        fpsCredMould.Cells[e.Row, 8].Text = "False";
                        fpsCredMould.Cells[e.Row, 9].Text = "";
                    }

                    break;
                default:
                    break;
            }
            // A change in any column, handled or not, marks the grid unsaved.
            isNotSave = true;
        }

        #endregion

        #region 功能
        /// <summary>
        /// 工具条单击处理
        /// </summary>
        /// <param name="sender">程序的发送对象</param>
        /// <param name="e">ytoolBar点击的事件参数类</param>
        private void tlmManager_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Buttons are matched by their display text, so renaming a toolbar item also needs
                // its case label changed.
                switch (e.ClickedItem.Text)
                {
                    case ("增加"):
                        Add();
                        break;
                    case ("删除"):
                        Delete();
                        break;
                    case ("保存"):
                        Save();
                        break;
                    case ("明细"):
                        Detail();
                        break;
                    case ("帮助"):
                        ShowHelp();
                        break;
                    case ("关闭"):
                        // Closing goes through the FormClosing handler, which asks before unsaved
                        // edits are dropped.
                        if(fpsCredMould.ActiveRow != null)
                        {
                            this.fpsCredMould.SetActiveCell(fpsCredMould.ActiveRowIndex, 0);
                        }
                        this.FMCredMouldForm.Close();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure in any action ends here as a message, and the form stays open.
                ShowErrorMsg( ex.Message, ex);
            }
        }

        /// <summary>
        /// 响应所有保存完后的新增事件
        /// </summary>
        /// <param name="NewID">新的模板ID</param>
        private void frmCredMouldItem_ItemAndParentAllSaved(int NewID)
        {
            // Called by the item form after it has saved both the template and its items. The new
            // ID is written back to the row holding the template's code so a later save updates
            // that record and does not insert it again.
            this.fmCredMouldModel.CREDMOULDID = NewID;
            // The first row whose code text equals the template code gets the ID. Codes compare as
            // text, so '005' does not match '5'.
            for (int i = 0; i < fpsCredMould.RowCount; i++)
            {
                if (fpsCredMould.Cells[i, 1].Text == this.fmCredMouldModel.CREDMOULDCODE)
                {
                    this.fpsCredMould.Cells[i, 0].Text = NewID.ToString();
                    break;
                }
            }
            isNotSave = false;
        }

        /// <summary>
        /// 保存凭证模板
        /// </summary>
        private bool SaveCredMould()
        {
            try
            {

                    // GetModels validates the rows and rebuilds lstCredMould. When it fails it has
                    // already warned and focused the bad cell, so nothing is stored.
                    bool tf=GetModels();
                    if(tf)
                    {
                    foreach (FMCredMouldModel cr in lstCredMould)
                    {
                        // A zero ID marks a row not yet stored. The grid gets the stored ID back
                        // only from the reload in Save or from the entry form's event; until then
                        // the row would be added again on a later save.
                        if (cr.CREDMOULDID == 0)
                        {
                            CredMouldService.AddCredMould(cr);
                        }
                        else
                        {
                            CredMouldService.UpdateCredMould(cr);
                        }
                    }

                    //同时将isNotSave值置false;
                    isNotSave = false;

                    return true;
                    }
                    else
                    {
                        return false;
                    }
            }
            catch (Exception ex)
            {
                // Rows handled before the exception have already been sent to the service. The
                // unsaved flag stays set, and the caller gets false.
                ShowErrorMsg("保存凭证模板时出现异常!", ex);
                return false;
            }
        }


        /// <summary>
        /// 显示帮助
        /// </summary>
        private void ShowHelp()
        {
        }


        /// <summary>
        /// 从当前行取得模型
        /// </summary>
        private FMCredMouldModel GetModelFromCurRow()
        {
            // Without an active row, the model is returned with none of the grid values filled in.
            FMCredMouldModel mdel = new FMCredMouldModel();
            
            if(fpsCredMould.ActiveRow != null)
            {
                this.fpsCredMould.SetActiveCell(fpsCredMould.ActiveRowIndex, 0);

                int curRowIndex = fpsCredMould.ActiveRowIndex;
                // int.Parse throws if the ID cell is empty or not a number. Unlike GetModels, this
                // method checks no field before building the model.
                mdel.CREDMOULDID =   int.Parse(fpsCredMould.Cells[curRowIndex, 0].Text);
                // The Tag is null for rows written by FillData; in the shown code, only the row
                // added in OnFormLoad carries an entry list here.
                mdel.FMCredMouldItems = (List<FMCredMouldItemModel>)fpsCredMould.Cells[curRowIndex, 0].Tag;
                mdel.CREDMOULDCODE = fpsCredMould.Cells[curRowIndex, 1].Text; //模板编号
                mdel.CREDMOULDNAME = fpsCredMould.Cells[curRowIndex, 2].Text;

                mdel.ACCTID = AcctID;

                // Value is the type ID because the combo uses item data as its editor value;
                // Convert.ToInt32 turns a null cell into 0.
                mdel.CREDTYPEID = Convert.ToInt32(fpsCredMould.Cells[curRowIndex, 3].Value);  //凭证类别外键


                // A flag becomes 1 only for the text 'True' in any case; empty or any other text
                // gives 0.
                if (fpsCredMould.Cells[curRowIndex, 4].Text.ToUpper() == "TRUE")
                {
                    mdel.ISUSEABST = 1; //自动生成摘要标志
                }
                else
                {
                    mdel.ISUSEABST = 0;
                }
                mdel.ABSTHEAD = fpsCredMould.Cells[curRowIndex, 5].Text;  //摘要前缀
                mdel.ABSTTAIL = fpsCredMould.Cells[curRowIndex, 9].Text;  //摘要后缀
                if (fpsCredMould.Cells[curRowIndex, 6].Text.ToUpper() == "TRUE")
                {
                    mdel.ABSTINUNIT = 1;  //带入单位名称标志
                }
                else
                {
                    mdel.ABSTINUNIT = 0;
                }
                if (fpsCredMould.Cells[curRowIndex, 7].Text.ToUpper() == "TRUE")
                {
                    mdel.ABSTINMONTH = 1; //带入年月标志
                }
                else
                {
                    mdel.ABSTINMONTH = 0;
                }
                if (fpsCredMould.Cells[curRowIndex, 8].Text.ToUpper() == "TRUE")
                {
                    mdel.ABSTINDAY = 1; //带入日期标志
                }
                else
                {
                    mdel.ABSTINDAY = 0;
                }
            }

            return mdel;
        }

        /// <summary>
        /// 从界面上取得模型构成的列表
        /// </summary>
        private bool GetModels()
        {
            // The list is rebuilt from scratch on each call. When a row fails, the list holds only
            // the rows above it.
            lstCredMould.Clear();

            for (int i = 0; i < fpsCredMould.RowCount; i++)
            {
                FMCredMouldModel mdel = new FMCredMouldModel();
                // The first row with an empty ID cell ends the scan, and rows below it are
                // skipped. Rows made by Add, FillData and OnFormLoad all get '0', so they are
                // included.
                if (fpsCredMould.Cells[i, 0].Text == "")
                {
                    break;
                }
                mdel.CREDMOULDID = int.Parse(fpsCredMould.Cells[i, 0].Text);
                mdel.FMCredMouldItems = (List<FMCredMouldItemModel>)fpsCredMould.Cells[i, 0].Tag;
                mdel.CREDMOULDCODE = fpsCredMould.Cells[i, 1].Text; //模板编号
                mdel.CREDMOULDNAME = fpsCredMould.Cells[i, 2].Text;


                mdel.ACCTID = AcctID;

                // Validation stops at the first incomplete row and reports it 1-based, so index 2
                // is reported as row 3. Earlier rows stay in lstCredMould, but SaveCredMould
                // stores none of them after a false result.
                if (fpsCredMould.Cells[i, 2].Text == "")
                {
                    ShowWarningMsg("请输入第" + (i + 1).ToString() + "行的模板名称!");
                    fpsCredMould.SetActiveCell(i, 2);
                    return false;
                }
                if (fpsCredMould.Cells[i, 3].Text == "")
                {
                    ShowWarningMsg("请选择第" + (i + 1).ToString() + "行的凭证类别!");
                    fpsCredMould.SetActiveCell(i, 3);
                    return false;
                }
                mdel.CREDTYPEID = Convert.ToInt32(fpsCredMould.Cells[i, 3].Value);  //凭证类别外键
                if (fpsCredMould.Cells[i, 4].Text.ToUpper() == "TRUE")
                {
                    mdel.ISUSEABST = 1; //自动生成摘要标志
                }
                else
                {
                    mdel.ISUSEABST = 0;
                }
                mdel.ABSTHEAD = fpsCredMould.Cells[i, 5].Text;  //摘要前缀
                mdel.ABSTTAIL = fpsCredMould.Cells[i, 9].Text;  //摘要后缀
                if (fpsCredMould.Cells[i, 6].Text.ToUpper() == "TRUE")
                {
                    mdel.ABSTINUNIT = 1;  //带入单位名称标志
                }
                else
                {
                    mdel.ABSTINUNIT = 0;
                }
                if (fpsCredMould.Cells[i, 7].Text.ToUpper() == "TRUE")
                {
                    mdel.ABSTINMONTH = 1; //带入年月标志
                }
                else
                {
                    mdel.ABSTINMONTH = 0;
                }
                if (fpsCredMould.Cells[i, 8].Text.ToUpper() == "TRUE")
                {
                    mdel.ABSTINDAY = 1; //带入日期标志
                }
                else
                {
                    mdel.ABSTINDAY = 0;
                }

                lstCredMould.Add(mdel);
            }
            return true;
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        private void FillData()
        {
            int i = 0;
            int intCount = 0;
            int intRowCount = 0;
            int intComboboxCount = 0;
            // The templates of the account in the business parameters replace whatever
            // lstCredMould held.
            int intAcctID = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
            //凭证模板
            lstCredMould = CredMouldService.SelectAll(intAcctID);
            intCount = lstCredMould.Count;

            //表格行数
            intRowCount = fpsCredMould.RowCount;
            // The sheet grows to fit all templates but is never shrunk. Rows past the templates
            // are reset below as blank new rows.
            if (intCount > intRowCount)
            {
                fpsCredMould.Rows.Add(intRowCount, intCount - intRowCount);
            }

            //设置表格中的下拉列表
            List<FMCredTypeModel> lstCredType = CredTypeService.Select(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
            // The type column shows type names while its Value holds the type ID, because
            // EditorValue is ItemData. Names and IDs stay paired by index.
            FarPoint.Win.Spread.CellType.ComboBoxCellType ccbc = new FarPoint.Win.Spread.CellType.ComboBoxCellType();

            intComboboxCount = lstCredType.Count;
            string[] str = new string[intComboboxCount];
            string[] str2 = new string[intComboboxCount];
            for (i = 0; i < intComboboxCount; i++)
            {
                str[i] = lstCredType[i].CREDTYPEID.ToString();
                str2[i] = lstCredType[i].CREDTYPENAME;
            }
            ccbc.Items = str2;
            ccbc.ItemData = str;

            ccbc.EditorValue = EditorValue.ItemData;

            fpsCredMould.Columns[3].CellType = ccbc;

            //写数据
            for (i = 0; i < intCount; i++)
            {  fpsCredMould.Cells[i, 0].Text=lstCredMould[i].CREDMOULDID.ToString();
            // Loaded rows carry no entry list.
            fpsCredMould.Cells[i, 0].Tag = null;
            fpsCredMould.Cells[i, 1].Text = lstCredMould[i].CREDMOULDCODE;
            fpsCredMould.Cells[i, 2].Text = lstCredMould[i].CREDMOULDNAME;

                fpsCredMould.Cells[i, 3].Value = lstCredMould[i].CREDTYPEID;

                // Any nonzero flag is shown as 'True'.
                if (lstCredMould[i].ISUSEABST == 0)
                {
                    fpsCredMould.Cells[i, 4].Text = "False";
                }
                else
                {
                    fpsCredMould.Cells[i, 4].Text = "True";
                }
                fpsCredMould.Cells[i, 5].Text = lstCredMould[i].ABSTHEAD;
                if (lstCredMould[i].ABSTINUNIT == 0)
                {
                    fpsCredMould.Cells[i, 6].Text = "False";
                }
                else
                {
                    fpsCredMould.Cells[i, 6].Text = "True";
                }
                if (lstCredMould[i].ABSTINMONTH == 0)
                {
                    fpsCredMould.Cells[i, 7].Text = "False";
                }
                else
                {
                    fpsCredMould.Cells[i, 7].Text = "True";
                }
                if (lstCredMould[i].ABSTINDAY == 0)
                {
                    fpsCredMould.Cells[i, 8].Text = "False";
                }
                else
                {
                    fpsCredMould.Cells[i, 8].Text = "True";
                }
                fpsCredMould.Cells[i, 9].Text = lstCredMould[i].ABSTTAIL;
            }

            //添加相应行列
            for (i = intCount; i < intRowCount; i++)
            {
                //取得自动编号
                fpsCredMould.Cells[i, 0].Text = "0";

                // Rows left from the sheet's original count become new rows. For example, with 3
                // templates in 5 rows, rows 3 and 4 get ID '0', a code one above the row before,
                // and the other columns cleared. GetModels counts them as new templates, so each
                // needs a name and a type before a save passes. int.Parse needs the code above to
                // be numeric.
                if (i == 0)
                {
                    fpsCredMould.Cells[i, 1].Text = "001";
                }
                else
                {
                    fpsCredMould.Cells[i, 1].Text = (int.Parse(fpsCredMould.Cells[i - 1, 1].Text) + 1).ToString("000");
                }
                for (int j = 2; j < fpsCredMould.ColumnCount; j++)
                {
                    fpsCredMould.Cells[i, j].Text = "";
                }
            }

            //设置焦点
            if (fpsCredMould.RowCount > 0)
            {
                // Focus starts on the first row's name cell.
                fpsCredMould.SetActiveCell(0, 2);
            }

        }


        /// <summary>
        /// 增加
        /// </summary>
        private void Add()
        {

            // Add will not append another row while the last row has no name; the warning focuses
            // that cell.
            if (fpsCredMould.RowCount > 0)
            {
                if (fpsCredMould.Cells[fpsCredMould.RowCount - 1, 2].Text == "")
                {
                    ShowWarningMsg("凭证模板名称不能为空!");
                    fpsCredMould.SetActiveCell(fpsCredMould.RowCount - 1, 2);
                    return ;
                }
            }

            //添加行列
            mFMCredMouldForm.drdCredMould_Sheet1.AddRows(mFMCredMouldForm.drdCredMould_Sheet1.RowCount, 1);

            //自动编号
            if (fpsCredMould.RowCount > 1)
            {
                // The code continues from the last row, so '012' gives '013', and an empty sheet
                // starts at '001'. Only the row directly above is looked at.
                fpsCredMould.Cells[fpsCredMould.RowCount - 1, 1].Text = (int.Parse(fpsCredMould.Cells[fpsCredMould.RowCount - 2, 1].Text) + 1).ToString("000");
            }
            else
            {
                fpsCredMould.Cells[fpsCredMould.RowCount - 1, 1].Text = "001";
            }

            //设置焦点
            fpsCredMould.Cells[fpsCredMould.RowCount - 1, 0].Text = "0";
            // The new row has ID '0', so Save adds it rather than updating it.
            fpsCredMould.SetActiveCell(fpsCredMould.RowCount - 1, 2);
            

        }


        /// <summary>
        /// 删除
        /// </summary>
        private void Delete()
        {
            if (fpsCredMould.RowCount > 0)
            {
                // The current row's model is built first, and its ID decides whether the user is
                // asked.
                fmCredMouldModel = GetModelFromCurRow();

                // Only stored templates get a confirmation, worded by whether the service reports
                // entries for them. A new row with ID 0 is removed without asking.
                if (fmCredMouldModel.CREDMOULDID != 0)
                {
                    bool ishave = CredMouldService.IsHaveItem(fmCredMouldModel.CREDMOULDID);
                    if (ishave)
                    {
                        if (ShowQuestionMsg("此模板已经有明细数据,如果继续,将删除此模板的所有明细数据,确定删除吗?", MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (ShowQuestionMsg("确定删除此模板吗?", MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                // Deletion goes to the service at once rather than waiting for Save, and it is
                // called for new rows as well, with ID 0.
                CredMouldService.Delete(fmCredMouldModel.CREDMOULDID);

                //删除行
                fpsCredMould.RemoveRows(fpsCredMould.ActiveRowIndex, 1);

                // The unsaved flag stays set while rows remain, since they may still hold unsaved edits.
                isNotSave = isNotSave && fpsCredMould.RowCount > 0;
            }
            

        }


        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            if (fpsCredMould.RowCount > 0)
            {
                // Focus moves to column 0 of the current row before the rows are read.
                this.fpsCredMould.SetActiveCell(fpsCredMould.ActiveRowIndex, 0);
                if (SaveCredMould())
                {
                    // Reloading replaces the '0' IDs of newly added rows with their stored IDs, so
                    // the next save updates them instead of adding them again; it also clears
                    // every Tag.
                    FillData();
                    ShowInformationMsg("保存成功!");
                }

            }
            else
            {
                ShowWarningMsg("没有数据可供保存!");
            }
        }


        /// <summary>
        /// 明细
        /// </summary>
        private void Detail()
        {
            if (fpsCredMould.RowCount > 0)
            {
                this.fpsCredMould.SetActiveCell(fpsCredMould.ActiveRowIndex, 0);
                if (fpsCredMould.ActiveRow != null)
                {
                    // The current row needs a name and a type before its entries can be edited;
                    // each warning focuses the missing cell.
                    if (fpsCredMould.Cells[fpsCredMould.ActiveRowIndex, 2].Text == "")
                    {
                        ShowWarningMsg("请输入模板名称!");
                        fpsCredMould.SetActiveCell(fpsCredMould.ActiveRowIndex, 2);
                        return;
                    }
                    if (fpsCredMould.Cells[fpsCredMould.ActiveRowIndex, 3].Value == null)
                    {
                        ShowWarningMsg("请选择新增模板的凭证类别!");
                        fpsCredMould.SetActiveCell(fpsCredMould.ActiveRowIndex, 3);
                        return;
                    }
                }
                fmCredMouldModel = GetModelFromCurRow();
                FMCredMouldItemForm fMCredMouldItemForm = new FMCredMouldItemForm();
                // The template goes in first: setting Para4 builds the item controller, which reads it.
                fMCredMouldItemForm.CredMouldModel = fmCredMouldModel;
                fMCredMouldItemForm.Para4 = "LANDANEX.FM.UI.Credense.CredMould.UIC.FMCredMouldItemUIC";
                // After the entry form has saved both template and entries, it passes the new ID
                // to frmCredMouldItem_ItemAndParentAllSaved, which writes it into the grid.
                fMCredMouldItemForm.ItemAndParentAllSaved += new FMCredMouldItemForm.AllSavedEventHandler(frmCredMouldItem_ItemAndParentAllSaved);
                fMCredMouldItemForm.MdiParent = mFMCredMouldForm.MdiParent;
                // The entry form joins this form's MDI parent and opens modeless when this form is
                // an MDI child; otherwise it opens as a modal dialog.
                if (mFMCredMouldForm.IsMdiChild)
                {
                    fMCredMouldItemForm.Show();
                }
                else
                {
                    fMCredMouldItemForm.ShowDialog();
                }
            }
        }
        #endregion
    }
}

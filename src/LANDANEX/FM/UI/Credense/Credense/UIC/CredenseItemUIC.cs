/*
 * Drives the entry grid and the auxiliary-element grid of a voucher form. The constructor wires
 * the form's grid, toolbar, date and attachment-count events. Public methods fill the grids from
 * an FMCredenseModel for viewing, prepare empty or template-based vouchers for adding, and copy
 * the grid back into the model's items when saving. The entry grid keeps one row per item of
 * fmCredenseModel.CREDITEM at the same index, followed by a locked total row whose amount cells
 * hold SUM formulas. Row tags carry item record IDs, subject cell tags carry subject IDs, and each
 * auxiliary column's tag carries the FMSubjeltModel whose REFFIELDCODE names the FMCredItemModel
 * property filled by reflection. Key, cell and change handlers move the active cell, place the
 * floating select buttons, open pickers and append rows, coordinating through preRowIndex,
 * blnFromChange and blnFromAuxiEditor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.FM.Model.Credense.CredType;
using LANDANEX.FM.UI.Credense.Credense.Forms;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.Model.Credense.Credense;
using Raltetec.Tools.Controls.DateTimeEx;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.DC;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using LANDANEX.Framework;
using FarPoint.Win.Spread;
using Raltetec.Tools.Controls;
using LANDANEX.FM.Model.Credense.CredMould;
using LANDANEX.FM.UI.BasicUIC;

namespace LANDANEX.FM.UI.Credense.Credense.UIC
{
    /// <summary>
    /// 凭证条目UIC
    /// </summary>
    class CredenseItemUIC : CredenseBaseUIC 
    {
        #region 成员变量
        // 分录表格的列：摘要、科目、借方、贷方
        private const int _COL_ABST = 0, _COL_SUBJ = 1, _COL_DR = 2, _COL_CR = 3;
        // 是否保存
        private bool blnIsSaved = true;
        // 凭证类型
        private FMCredTypeModel fmCredTypeModel;                               
        // 凭证类
        private FMCredenseModel fmCredenseModel;
        // 凭证条目类
        private FMCredItemModel fmCredItemModel;
        // 凭证条目列表
        private List<FMCredItemModel> lsCredItem;
        // 上一行序号
        private int preRowIndex;
        /// <summary>
        /// Set by the auxiliary grid's change handler when a typed element code was resolved, and
        /// cleared when the cell was emptied. The auxiliary Enter-key handler then only clears it
        /// and returns, so the value just resolved is not processed a second time.
        /// </summary>
        private bool blnFromAuxiEditor = false;
        /// <summary>
        /// Set by the entry grid's change handler just before a typed subject code is resolved. The
        /// Enter-key handler reads it in the debit column to skip its usual jump to the credit
        /// column once, clearing it as it does.
        /// </summary>
        private bool blnFromChange = false;
        #endregion

        #region 属性
        /// <summary>
        /// 是否保存
        /// </summary>
        public bool BlnIsSaved
        {
            // Starts true. Inside this class only the two grid change handlers write it, and
            // always to false.
            get { return blnIsSaved; }
            set { blnIsSaved = value; }
        }

        /// <summary>
        /// 凭证类型
        /// </summary>
        internal FMCredTypeModel FMCREDTYPEMODEL
        {
            // Supplies CREDTYPEID to new and saved vouchers, so it must be set before NewCredense,
            // AddByCredMould or SaveCredense run; ShowOneCredData sets it from the combo item that
            // matches the shown voucher.
            get { return fmCredTypeModel; }
            set { fmCredTypeModel = value; }
        }

        /// <summary>
        /// 凭证类
        /// </summary>
        internal FMCredenseModel FmCredenseModel
        {
            // The voucher currently shown or edited. It is replaced by ShowOneCredData,
            // NewCredense and AddByCredMould, and completed in place by SaveCredense.
            get { return fmCredenseModel; }
            set { fmCredenseModel = value; }
        }

        /// <summary>
        /// 凭证条目列表
        /// </summary>
        internal List<FMCredItemModel> LsCredItem
        {
            get { return lsCredItem; }
            set { lsCredItem = value; }
        }

        /// <summary>
        /// 凭证条目类
        /// </summary>
        internal FMCredItemModel FmCredItemModel
        {
            get { return fmCredItemModel; }
            set { fmCredItemModel = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Subscribes every handler of this class to the form's controls. Two instances on one form
        /// would therefore run each handler twice. Exceptions raised while wiring are shown to the
        /// user rather than rethrown.
        /// </summary>
        public CredenseItemUIC(FMCredenseForm businessForm)
            : base(businessForm)
        {
            try
            {
                // Stores the form in the base-class property that every handler below reads.
                MFMCREDENSEFORM = businessForm;  
                // 为窗口添加事件处理函数 
                this.MFMCREDENSEFORM.Resize += new System.EventHandler(this.MFMCREDENSEFORM_Resize);
                this.MFMCREDENSEFORM.tsToolStrip.ItemClicked += 
                    new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsToolStrip_ItemClicked2);
                this.MFMCREDENSEFORM.dtDate.KeyUp += new KeyEventHandler(dtDate_KeyUp);
                this.MFMCREDENSEFORM.udAcc.KeyUp += new KeyEventHandler(udAcc_KeyUp);
                                
                this.MFMCREDENSEFORM.btnSelect.Click += new EventHandler(btnSelect_Click);
                this.MFMCREDENSEFORM.btnSelectElement.Click += new EventHandler(btnSelectElement_Click);
                // Credense Grid
                this.MFMCREDENSEFORM.grdCred.LostFocus += new EventHandler(grdCred_LostFocus); 
                this.MFMCREDENSEFORM.grdCred.EnterCell += new EnterCellEventHandler(grdCred_EnterCell);
                this.MFMCREDENSEFORM.grdCred.ColumnWidthChanged += new ColumnWidthChangedEventHandler(grdCred_ColumnWidthChanged);
                this.MFMCREDENSEFORM.grdCred.RowHeightChanged += new RowHeightChangedEventHandler(grdCred_RowHeightChanged);
                this.MFMCREDENSEFORM.grdCred.TopChange += new TopChangeEventHandler(grdCred_TopChange);
                this.MFMCREDENSEFORM.grdCred.EditModeStarting += new EditModeStartingEventHandler(grdCred_EditModeStarting);
                this.MFMCREDENSEFORM.grdCred.Enter += new EventHandler(grdCred_Enter);
                this.MFMCREDENSEFORM.grdCred.DialogKey += new DialogKeyEventHandler(grdCred_DialogKey);
                // RowChanged rewrites the total row's formulas whenever rows are added or removed,
                // so the sums always span all entry rows.
                this.MFMCREDENSEFORM.grdCred.ActiveSheet.RowChanged += new SheetViewEventHandler(ActiveSheet_RowChanged);
                this.MFMCREDENSEFORM.grdCred.CellDoubleClick += new CellClickEventHandler(grdCred_CellDoubleClick);
                this.MFMCREDENSEFORM.grdCred.EditChange += new EditorNotifyEventHandler(grdCred_EditChange);
                this.MFMCREDENSEFORM.grdCred.Change += new ChangeEventHandler(grdCred_Change);
                this.MFMCREDENSEFORM.grdCred.CellClick += new CellClickEventHandler(grdCred_CellClick);
                // Auxi Grid
                this.MFMCREDENSEFORM.grdAuxi.EnterCell += new EnterCellEventHandler(grdAuxi_EnterCell); 
		        this.MFMCREDENSEFORM.grdAuxi.LeftChange += new LeftChangeEventHandler(grdAuxi_LeftChange);
                this.MFMCREDENSEFORM.grdAuxi.EditModeStarting += new EditModeStartingEventHandler(grdAuxi_EditModeStarting);
                this.MFMCREDENSEFORM.grdAuxi.EditModeReplace = true;
                this.MFMCREDENSEFORM.grdAuxi.DialogKey += new DialogKeyEventHandler(grdAuxi_DialogKey);
                this.MFMCREDENSEFORM.grdAuxi.Change += new ChangeEventHandler(grdAuxi_Change);
                this.MFMCREDENSEFORM.grdAuxi.GotFocus += new EventHandler(grdAuxi_GotFocus);
                this.MFMCREDENSEFORM.grdAuxi.Enter += new EventHandler(grdAuxi_Enter);
                
                //以下为固定加入      
                this.MFMCREDENSEFORM.grdCred.EditModePermanent = true;
                // Permanent edit mode keeps a cell editor open as the active cell moves. Replace
                // mode makes typing overwrite the cell's content. Both grids are driven mostly by
                // keyboard in this way.
                this.MFMCREDENSEFORM.grdCred.EditModeReplace = true;
                this.MFMCREDENSEFORM.grdAuxi.EditModePermanent = true;
                this.MFMCREDENSEFORM.grdAuxi.EditModeReplace = true;    
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }

        }

        /// <summary>
        /// 辅助文本框获得焦点时
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        void grdAuxi_Enter(object sender, EventArgs e)
        {
            // The select button belongs to the entry grid, so it is hidden whenever the auxiliary
            // grid takes focus. With no rows or no columns, which is the case for a subject
            // without elements, there is no cell for the element button.
            MFMCREDENSEFORM.btnSelect.Visible = false;                
            int curCol = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveColumnIndex;
            int curRow = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveRowIndex;
            if (MFMCREDENSEFORM.grdAuxi.ActiveSheet.RowCount == 0 || MFMCREDENSEFORM.grdAuxi.ActiveSheet.ColumnCount == 0)
            {
                MFMCREDENSEFORM.btnSelectElement.Visible = false; 
                return;
            }

            // Column tags are the FMSubjeltModel values set by InitCredItemGrid. An element with
            // an ACCTELTCODE is chosen from a list, so the picker button is shown over the cell.
            // An empty code marks a free-text element that is typed directly, so the button is
            // hidden.
            if (MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[curCol].Tag != null)
            {
                FMSubjeltModel fmsubjeltmodel
                    = (FMSubjeltModel)MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[curCol].Tag;

                if (fmsubjeltmodel.ACCTELTCODE != null && fmsubjeltmodel.ACCTELTCODE != "")
                {
                    btnSelectElementShow(curCol, curRow);
                }
                else
                {
                    MFMCREDENSEFORM.btnSelectElement.Visible = false; 
                }
            }
        }

        /// <summary>
        /// 辅助文本框获得焦点时
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        void grdAuxi_GotFocus(object sender, EventArgs e)
        {
            // Focus arriving by any route hides the entry grid's select button, which is only
            // positioned over entry cells.
            MFMCREDENSEFORM.btnSelect.Visible = false; 
        }
        #endregion

        #region 窗体重载事件
        /// <summary>
        /// 窗体加载
        /// </summary>        
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // 格子基本设置
                this.MFMCREDENSEFORM.grdCred.SetCursor(FarPoint.Win.Spread.CursorType.Normal, Cursors.Arrow);                
                // Columns 2 and 3 hold the debit and credit amounts and get a decimal cell type.
                // The summary and subject columns keep their existing cell types.
                SetCellDicimalType(MFMCREDENSEFORM.grdCred, 2, "-", 15, 2); //借方金额
                SetCellDicimalType(MFMCREDENSEFORM.grdCred, 3, "-", 15, 2); //贷方金额
                // 界面控件位置设置 
                MFMCREDENSEFORM.lblDate.Left = (this.MFMCREDENSEFORM.Width - 400) / 2 - 80;
                // Date and auditor controls are placed around a point 200 pixels left of the
                // form's middle. For a form 1200 wide, (1200-400)/2 = 400, so the labels sit at
                // 320 and the inputs at 360.
                MFMCREDENSEFORM.dtDate.Left = (this.MFMCREDENSEFORM.Width - 400) / 2 - 40;
                MFMCREDENSEFORM.lblAudit.Left = (this.MFMCREDENSEFORM.Width - 400) / 2 - 80;
                MFMCREDENSEFORM.lblAuditor.Left = (this.MFMCREDENSEFORM.Width - 400) / 2 - 40;
                // Summary and subject take about 4/12 and 5/12 of the form width, and the amounts
                // share the rest equally. All of this uses integer division. For width 1200:
                // 400-40 = 360, 500-40 = 460, then (1200-360-460)/2-40 = 150 for both debit and
                // credit.
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[0].Width = this.MFMCREDENSEFORM.Width / 12 * 4 - 40;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[1].Width = this.MFMCREDENSEFORM.Width / 12 * 5 - 40;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[2].Width = (this.MFMCREDENSEFORM.Width - MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[0].Width - MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[1].Width) / 2 - 40;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[3].Width = MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[2].Width;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Default.Height = 30;
                // The auxiliary group box takes a quarter of the form height, and entry rows are
                // 30 pixels high by default.
                MFMCREDENSEFORM.grpAuxi.Height = this.MFMCREDENSEFORM.Height / 4;
                // 提示Grid中按钮初始隐藏
                MFMCREDENSEFORM.btnSelect.Visible = false;
                // Both floating buttons start hidden. Handlers position and show them only when
                // the active cell has a picker.
                MFMCREDENSEFORM.btnSelectElement.Visible = false;
                // 设置附件张数的最大值为999
                MFMCREDENSEFORM.udAcc.Maximum = 999;
                // 设置默认显示登录日期
                DateTimeEx dtDate = new DateTimeEx(
                    LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Year, 
                    LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Month,
                    LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Day);
                // The default voucher date is the date part of the login time, not the current
                // clock.
                MFMCREDENSEFORM.dtDate.Value = dtDate;                
                //单选选择撤销操作
                MFMCREDENSEFORM.rdbUndoOpt.Checked = true;
            }
            catch(Exception ex)
            {
                MessageBoxEx.ShowEx(this.MFMCREDENSEFORM, ex, "窗体加载出现异常！");
            }

        }

        #endregion

        #region private方法
        /// <summary>
        /// 显示一个凭证
        /// </summary>
        /// <param name="credense">凭证Model</param>
        public void ShowOneCredData(FMCredenseModel credense)
        {
            try
            {
                // The model is stored before anything else, so even a null voucher replaces the
                // previous one.
                fmCredenseModel = credense;
                // 清空辅助账现实
                MFMCREDENSEFORM.grdAuxi.ActiveSheet.ColumnCount = 0;
                // 清除Grid的所有显示行
                if (MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount >= 2)
                {
                    // Removing RowCount-1 rows from index 0 drops every entry row and keeps only
                    // the total row. For example, with 5 rows, rows 0 to 3 go and the total row
                    // becomes row 0.
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Remove(
                        0, MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1);
                }
                // 设置默认行为不可见
                MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1].Visible = false;

                // In view state the four entry columns and the auxiliary row are locked, and
                // selection switches to whole rows, so values can be browsed but not edited.
                // ModifyCred, NewCredense and AddByCredMould reverse these settings.
                if (this.EditState == LANDANEX.FM.UI.BasicUIC.EditStates.View)
                {
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[0].Locked = true;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[1].Locked = true;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[2].Locked = true;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[3].Locked = true;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
                    MFMCREDENSEFORM.grdAuxi.ActiveSheet.Rows[0].Locked = true;
                }

                // 如果为空则清除所有信息
                if (null == credense)
                {
                    // A null voucher leaves an empty grid with its total row hidden. It also
                    // blanks the header fields and resets the date to the login date.
                    MFMCREDENSEFORM.lblCredNo.Text = "";
                    MFMCREDENSEFORM.udAcc.Value = 0;                    
                    MFMCREDENSEFORM.lblMaker.Text = "";
                    MFMCREDENSEFORM.lblAuditor.Text = ""; 
                    MFMCREDENSEFORM.lblCharPer.Text = "";
                    DateTimeEx dtDate = new DateTimeEx(
                        LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Year,
                        LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Month,
                        LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Day);
                    MFMCREDENSEFORM.dtDate.Value = dtDate;
                    return;
                }
                //取得该凭证的凭证类型
                for (int i = 0; i < MFMCREDENSEFORM.cmbCredType.Items.Count; i++)
                {
                    // Selects the combo item whose CREDTYPEID equals the voucher's. If none
                    // matches, the combo and FMCREDTYPEMODEL keep their previous values.
                    if(((FMCredTypeModel)(MFMCREDENSEFORM.cmbCredType.Items[i])).CREDTYPEID == 
                                                            credense.CREDTYPEID)
                    {
                        MFMCREDENSEFORM.cmbCredType.SelectedIndex = i;
                        this.FMCREDTYPEMODEL
                                = ((FMCredTypeModel)(MFMCREDENSEFORM.cmbCredType.SelectedItem));
                        break;
                    }
                }

                MFMCREDENSEFORM.lblCredNo.Text = Convert.ToString(credense.CREDNO);
                // MAKEDATE is read at fixed positions of a yyyy-MM-dd string, the same layout
                // SaveCredense writes: characters 0-3 are the year, 5-6 the month and 8-9 the day.
                MFMCREDENSEFORM.dtDate.Value = new DateTimeEx(Convert.ToInt32(credense.MAKEDATE.Substring(0,4)),
                                                              Convert.ToInt32(credense.MAKEDATE.Substring(5,2)),
                                                              Convert.ToInt32(credense.MAKEDATE.Substring(8,2)));
                MFMCREDENSEFORM.udAcc.Value = credense.APPNUM;
                //制单人(姓名格式为"姓名[帐户名]")
                if (credense.MAKER == 0)
                {
                     // A user ID of 0 means no maker, auditor or accounting supervisor has been
                     // recorded, so the label is blanked. Otherwise the name comes from
                     // CAService.FindUser.
                     MFMCREDENSEFORM.lblMaker.Text = "";
                }
                else 
                {
                    MFMCREDENSEFORM.lblMaker.Text = CAService.FindUser(credense.MAKER).Name;
                }
                //审核人
                if (credense.AUDITOR == 0)
                {
                    MFMCREDENSEFORM.lblAuditor.Text = "";
                }
                else 
                {
                    MFMCREDENSEFORM.lblAuditor.Text = CAService.FindUser(credense.AUDITOR).Name;
                }
                //会计主管人
                if (credense.CHARPER == 0)
                {
                    MFMCREDENSEFORM.lblCharPer.Text = "";
                }
                else 
                {
                    MFMCREDENSEFORM.lblCharPer.Text = CAService.FindUser(credense.CHARPER).Name;
                }
                // 根据ISAUTO显示是否加载 来源 按钮
                if(credense.ISAUTO == 1)
                {
                    // The source toolbar item is enabled only for vouchers whose ISAUTO is 1.
                    // SaveCredense sets ISAUTO to 0 on vouchers added here.
                    MFMCREDENSEFORM.tsToolStrip.Items["来源"].Enabled = true;
                }
                else
                {
                    MFMCREDENSEFORM.tsToolStrip.Items["来源"].Enabled = false;
                }
                // 去除凭证条目中的空条目
                for (int i = credense.CREDITEM.Count - 1; i >= 0; i--)
                {
                   // The loop walks backwards so that RemoveAt does not shift items not yet
                   // visited. Items with RECOID 0 are dropped from the voucher's own list, so grid
                   // row i and CREDITEM[i] match in the loop below.
                   if(credense.CREDITEM[i].RECOID == 0)
                   {
                       credense.CREDITEM.RemoveAt(i);
                   }
                }
                /* 增加凭证条目到凭证现实Grid */
                // 创建足够行数的Grid
                if (MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount == 1)
                {
                    // After the clearing above only the total row is left. This inserts one entry
                    // row per item at the top and makes the total row visible again, so the total
                    // row always ends up last.
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Add(0, credense.CREDITEM.Count);
                    // 设置新行为可见
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1].Visible = true;
                }
                // 显示数据
                for (int i = 0; i < credense.CREDITEM.Count; i++)
                {
                    // Each row's tag keeps the item's RECOID. MakeCredItem reuses it on save,
                    // while rows without a tag get a fresh ID.
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[i].Tag = credense.CREDITEM[i].RECOID;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 0].Value = credense.CREDITEM[i].ABSTNAME;
                    // The subject cell's tag carries the subject ID, which MakeCredItem reads
                    // back; the displayed text is only for the user.
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 1].Tag = credense.CREDITEM[i].SUBJID;
                    // When CredOption.ISALLOWALLSUBJ is on, the text is built from a fresh subject
                    // lookup through GetSubjName. Otherwise it is composed as [code]name from the
                    // fields stored on the item.
                    if (CredOption != null && CredOption.ISALLOWALLSUBJ)
                    {
                        FMSubjectModel fmsubjmodel = FMSubjectService.FindFMSubject(credense.CREDITEM[i].SUBJID);
                        MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 1].Value = GetSubjName(fmsubjmodel.SUBJCODE);
                    }
                    else
                    {
                        MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 1].Value = "[" + credense.CREDITEM[i].SUBJCODE + "]" + credense.CREDITEM[i].SUBJNAME;
                    }
                    // An item whose DC is '借' shows its FUNDS in the debit column; any other DC
                    // value puts the amount in the credit column.
                    if (credense.CREDITEM[i].DC == "借")
                    {
                        MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 2].Value = credense.CREDITEM[i].FUNDS;
                    }
                    else
                    {
                        MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 3].Value = credense.CREDITEM[i].FUNDS;
                    }

                }
                // 显示辅助账
                ShowCredItemElement(
                    System.Convert.ToInt32(fmCredenseModel.CREDITEM[0].SUBJID),
                    fmCredenseModel.CREDITEM[0]);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("显示数据时有误！" + ex.Message, ex);
            }
        }        

        /// <summary>
        /// 新建凭证
        /// </summary>
        public void NewCredense()
        {
            try
            {
                // Add state makes SaveCredense assign a new voucher ID, number, maker and account
                // on save. The item list is recreated so that its indexes restart at 0 alongside
                // the grid rows. The type is taken from FMCREDTYPEMODEL, which must already be
                // set.
                this.EditState = EditStates.Add;
                fmCredenseModel = new FMCredenseModel();
                FmCredenseModel.CREDITEM = new List<FMCredItemModel>();
               
                // 不管什么情况都开辟一行摘要、科目、借方、贷方发生额的Grid为0的辅助账栏都清空
                MFMCREDENSEFORM.lblCredNo.Text = "*";  
                MFMCREDENSEFORM.udAcc.Value = 0;
                // Passing -1 and no item only rebuilds the auxiliary grid's columns and skips
                // filling any values.
                ShowCredItemElement(-1, null);
                // 清空Grid格子
                // 清除Grid的所有显示行
                if (MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount >= 2)
                {
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Remove(
                        0, MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1);
                }
                // 创建新行
                MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Add(0, 1);
                // 设置新行为可见
                MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1].Visible = true;
                // ClearRange over RowCount-1 rows clears only the data in the entry rows. The
                // final argument restricts it to data, so the total row's formulas stay in place.
                MFMCREDENSEFORM.grdCred.ActiveSheet.ClearRange(0, 0, 
                    MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1, 
                    MFMCREDENSEFORM.grdCred.ActiveSheet.ColumnCount, true);
                
                // 凭证初始设定
                fmCredenseModel.CREDTYPEID = this.fmCredTypeModel.CREDTYPEID;
                DateTimeEx dtDate = new DateTimeEx(
                    LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Year,
                    LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Month,
                    LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Day);
                MFMCREDENSEFORM.dtDate.Value = dtDate;
                fmCredenseModel.MAKEDATE = string.Format("yyyy-MM-dd", dtDate);
                fmCredenseModel.APPNUM = 0;
                // Grid当前行添加凭证条目行
                FMCredItemModel fmcreditem = new FMCredItemModel();
                // One empty item is added to match the single entry row, so row 0 and CREDITEM[0]
                // refer to the same item.
                fmCredenseModel.CREDITEM.Add(fmcreditem);
                //同"ModifyCred"函数
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[0].Locked = false;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[1].Locked = false;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[2].Locked = false;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[3].Locked = false;
                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Rows[0].Locked = false; 
                MFMCREDENSEFORM.grdCred.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
                // The total row is locked so the SUM formulas written by ActiveSheet_RowChanged
                // cannot be typed over.
                MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1].Locked = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 根据凭证模板增加凭证
        /// </summary>
        public void AddByCredMould()
        {
            try
            {
                // Prepares a new voucher in the same way as NewCredense. The grid is left with
                // only a hidden total row until the template step below decides how many entry
                // rows to create.
                this.EditState = EditStates.Add;
                fmCredenseModel = new FMCredenseModel();
                FmCredenseModel.CREDITEM = new List<FMCredItemModel>();

                // 不管什么情况都开辟一行摘要、科目、借方、贷方发生额的Grid为0的辅助账栏都清空
                MFMCREDENSEFORM.lblCredNo.Text = "*";
                MFMCREDENSEFORM.udAcc.Value = 0;
                ShowCredItemElement(-1, null);
                // 清空Grid格子
                // 清除Grid的所有显示行
                if (MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount >= 2)
                {
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Remove(
                        0, MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1);
                }
                // 设置默认行为不可见
                MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1].Visible = false;
                // 凭证初始设定
                fmCredenseModel.CREDTYPEID = this.fmCredTypeModel.CREDTYPEID;
                DateTimeEx dtDate = new DateTimeEx(
                    LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Year,
                    LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Month,
                    LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Day);
                MFMCREDENSEFORM.dtDate.Value = dtDate;
                fmCredenseModel.MAKEDATE = string.Format("yyyy-MM-dd", dtDate);
                fmCredenseModel.APPNUM = 0;
                //同"ModifyCred"函数
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[0].Locked = false;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[1].Locked = false;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[2].Locked = false;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[3].Locked = false;
                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Rows[0].Locked = false;
                MFMCREDENSEFORM.grdCred.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
                // 取得凭证模板
                FMCredMouldModel credMould = GetCredMould();
                // When GetCredMould returns null, the grid falls back to a single empty entry row
                // as in NewCredense.
                if (credMould != null)
                {
                    // SetCredItem fills the grid rows and CREDITEM from the template in the same
                    // order.
                    SetCredItem(credMould);
                }
                else
                {
                    // 清除Grid的所有显示行
                    if (MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount >= 2)
                    {
                        MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Remove(
                            0, MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1);
                    }
                    // 创建新行
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Add(0, 1);
                    // 设置新行为可见
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1].Visible = true;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.ClearRange(0, 0,
                        MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1,
                        MFMCREDENSEFORM.grdCred.ActiveSheet.ColumnCount, true);
                }
                // Whichever branch ran, the total row is locked so its formulas stay intact.
                MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1].Locked = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 保存凭证
        /// </summary>
        /// <returns>保存是否成功</returns>
        public bool SaveCredense()
        {
            try
            {
                // 点击保存时，把编辑框置为Grid框
                MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex = 0;
                // Moving the active cell to the total row's first column takes the cursor off
                // every entry row before their values are read.
                MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex = MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1;

                // Add state fills every header field, including a new CREDID from GetSno. CREDNO
                // is requested last because GetCredNo receives the whole model with type, date,
                // account and term already set. New vouchers start with CREDSTATUS 1 and ISAUTO 0.
                if (this.EditState == LANDANEX.FM.UI.BasicUIC.EditStates.Add)
                {
                    //获取凭证ID
                    this.fmCredenseModel.CREDID = this.CredenseService.GetSno();
                    fmCredenseModel.CREDTYPEID = this.fmCredTypeModel.CREDTYPEID;
                    // The date is written as yyyy-MM-dd with a two-digit month and day, so month 3
                    // and day 7 give -03-07. These are the positions ShowOneCredData parses.
                    fmCredenseModel.MAKEDATE = MFMCREDENSEFORM.dtDate.Value.Year + "-" + MFMCREDENSEFORM.dtDate.Value.Month.ToString("00")
                                                + "-" + MFMCREDENSEFORM.dtDate.Value.Day.ToString("00");
                    // MAKETIME comes from the server clock rather than the local one, formatted as
                    // HH:mm:ss.
                    fmCredenseModel.MAKETIME = ((IFMManageService)this.CredenseService).GetServerData().ToString("HH:mm:ss");
                    fmCredenseModel.APPNUM = System.Convert.ToInt32(MFMCREDENSEFORM.udAcc.Value);
                    fmCredenseModel.MAKER = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
                    FmCredenseModel.ACCTID = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
                    fmCredenseModel.ACCTTERM = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctTerm;
                    fmCredenseModel.CREDNO = CredenseService.GetCredNo(fmCredenseModel);
                    fmCredenseModel.CREDSTATUS = 1;
                    fmCredenseModel.ISAUTO = 0;
                }
                else if (this.EditState == LANDANEX.FM.UI.BasicUIC.EditStates.Modify)
                {
                    // Modify state refreshes only the type, date, time and attachment count. The
                    // ID, number, maker and account stay as loaded.
                    fmCredenseModel.CREDTYPEID = this.fmCredTypeModel.CREDTYPEID;
                    fmCredenseModel.MAKEDATE = MFMCREDENSEFORM.dtDate.Value.Year + "-" + MFMCREDENSEFORM.dtDate.Value.Month.ToString("00")
                                                + "-" + MFMCREDENSEFORM.dtDate.Value.Day.ToString("00");
                    fmCredenseModel.MAKETIME = ((IFMManageService)this.CredenseService).GetServerData().ToString("HH:mm:ss");
                    fmCredenseModel.APPNUM = System.Convert.ToInt32(MFMCREDENSEFORM.udAcc.Value);
                }

                int errRow = 0;
                int errCol = 0;
                string errMsg = "";   
                // MakeCredItem validates each row and copies it into CREDITEM. On failure, the row
                // and column it reports become the active cell before the message is shown.
                if (!MakeCredItem(ref errMsg, ref errRow, ref errCol))
                {
                    MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex = errRow;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex = errCol;
                    this.ShowInformationMsg(errMsg);
                    return false;
                }
                // True means every remaining row passed validation and the header and items of
                // fmCredenseModel are filled.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 修改凭证
        /// </summary>
        public void ModifyCred()
        {
            try
            {
                // Reverses the view-state locking of ShowOneCredData and restores normal cell
                // selection, keeping only the total row locked.
                this.EditState = LANDANEX.FM.UI.BasicUIC.EditStates.Modify;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[0].Locked = false;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[1].Locked = false;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[2].Locked = false;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[3].Locked = false;
                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Rows[0].Locked = false; 
                MFMCREDENSEFORM.grdCred.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1].Locked = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 自定义事件处理函数
        /// <summary>
        /// 提示按钮点击
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void btnSelectElement_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the element picker for the active auxiliary column and writes the pick
                // into the item at the entry grid's active row. The auxiliary grid has a single
                // row, so the row index is not needed.
                int curCol = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveColumnIndex;
                int curRow = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveRowIndex;
                int curGridRow = MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex;
                SetSubjelt(true, curCol, "", curGridRow);
                
            }
            catch (Exception)
            {
                ShowErrorMsg("选取要素值时发生异常！");
            }
        }

        /// <summary>
        /// 提示按钮点击
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {                
                int curCol = MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex;
                int curRow = MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex;
                // For the summary column, a picked name is written after moving to the subject
                // column; the row and column captured beforehand still address the summary cell.
                if (curCol == _COL_ABST)
                {
                    // 参照摘要字典表
                    ElementItem elementitem = SelectWindow(_COL_ABST);
                    if (elementitem.ElemnetItemName != null && elementitem.ElemnetItemName != "")
                    {
                        MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRow, _COL_SUBJ);
                        MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRow, curCol].Value = elementitem.ElemnetItemName;
                        MFMCREDENSEFORM.grdCred.Focus();
                    }
                    else
                    {
                        MFMCREDENSEFORM.grdCred.Focus();
                    }
                }
                // For the subject column, SetSubject opens the subject picker and, when the
                // subject changes, rebuilds the auxiliary grid.
                if (curCol == _COL_SUBJ)
                {
                    // 参照科目字典表
                    SetSubject(true, "", curRow);
                }
            }
            catch (Exception)
            {
                ShowErrorMsg("点击选择按钮发生异常！");
            }          
        }
       
        /// <summary>
        /// Grid失去焦点
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void grdCred_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // A negative active column means no cell is selected, so the button has no cell to
                // sit on and is hidden.
                if (this.MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex < 0)
                {
                    MFMCREDENSEFORM.btnSelect.Visible = false;
                }
            }
            catch (Exception)
            {
                ShowErrorMsg("当Grid失去焦点隐藏按钮时发生异常！");
            }
        }
        /// <summary>
        /// Grid顶端发生变化
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void grdCred_TopChange(object sender, TopChangeEventArgs e)
        {
            // Scrolling moves the cells under the floating button, whose position was computed for
            // the old view. It is hidden until the next edit start positions it again.
            MFMCREDENSEFORM.btnSelect.Visible = false;
        }
        /// <summary>
        /// Grid行高变化
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void grdCred_RowHeightChanged(object sender, RowHeightChangedEventArgs e)
        {   
            try
            {   
                // Resizing rows or columns shifts cell rectangles, so the button is positioned
                // again over the active cell.
                SelectGridCell();
            }
            catch (Exception ex)
            {
                ShowErrorMsg("Grid行高变化时发生异常！", ex);
            }            
        }

        /// <summary>
        /// Grid列宽变化
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void grdCred_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            try
            {                
                // Width changes move cell edges in the same way, so the button is repositioned
                // here too.
                SelectGridCell();
            }
            catch (Exception)
            {
                ShowErrorMsg("Grid列宽变化时发生异常！");
            }           
        }
               
        /// <summary>
        /// Grid使用键入时发生
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void grdCred_DialogKey(object sender, DialogKeyEventArgs e)
        {
            try
            {
                int curRowIndex = MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex;
                int curColIndex = MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex;
                
                // Enter drives a fixed path through a row: summary, subject, debit, credit, then
                // the next row. In view state nothing happens.
                if (e.KeyCode == Keys.Return && this.EditState != LANDANEX.FM.UI.BasicUIC.EditStates.View)
                {
                    switch (curColIndex)
                    {
                        case _COL_ABST:           // 摘要
                            // When CredOption.IsNotAllowNULL is on and the summary is empty, the
                            // summary picker opens. Without a pick the cursor stays on the summary
                            // and the handler ends, so an empty summary cannot be passed.
                            if (this.CredOption != null && this.CredOption.IsNotAllowNULL  // #1存凭证参数,
                                && (null == MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRowIndex, curColIndex].Value))  
                            {
                                ElementItem elementitem =SelectWindow(_COL_ABST);
                                if (elementitem.ElementItemCode != null)
                                {
                                    MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex, _COL_SUBJ);
                                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRowIndex, _COL_ABST].Value = elementitem.ElemnetItemName;
                                }
                                else
                                {
                                    MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex, _COL_ABST);
                                    return;
                                }
                            }
                            // #2非存凭证参数
                            MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex, _COL_SUBJ);
                            break;
                        case _COL_SUBJ:           // 科目
                            // An empty subject opens the picker instead of moving on. SetSubject
                            // places the cursor itself, so this returns without the generic move.
                            if (MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRowIndex, curColIndex].Text == "")
                            {
                                SetSubject(true,"",curRowIndex);
                                return;
                            }
                            else
                            {
                                MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex, _COL_DR);
                            }
                            break;
                        case _COL_DR:             // 借方
                        case _COL_CR:             // 贷方
                            // Convert.ToDecimal turns a null cell into 0, so an empty amount cell
                            // takes the zero branch.
                            if (Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRowIndex, curColIndex].Value) != 0)
                            {
                                // 本行是最后一条分录时增加新行
                                if (curRowIndex == MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 2)
                                {
                                    if (this.EditState == LANDANEX.FM.UI.BasicUIC.EditStates.View)
                                    {
                                        return;
                                    }
                                    // 增加新行
                                    MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Add(curRowIndex + 1, 1);
                                    // 增加一条新的凭证条目
                                    FMCredItemModel fmcreditemmodel = new FMCredItemModel();
                                    fmCredenseModel.CREDITEM.Add(fmcreditemmodel);
                                    CalculateFund();
                                    // 凭证条目加入Grid的新行
                                    MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex + 1, _COL_ABST);
                                }
                                else
                                {
                                    // Otherwise the cursor goes to the next row's debit column. If
                                    // that row already has a credit, it goes to its credit column
                                    // instead.
                                    if (string.IsNullOrEmpty(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRowIndex + 1, 3].Text))
                                    {
                                        MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex + 1, _COL_DR);
                                    }
                                    else
                                    {
                                        MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex + 1, _COL_CR);
                                    }
                                }
                            }
                            else
                            {
                                // A zero debit moves to the credit column of the same row. After a
                                // subject change SetSubject has already placed the cursor, so that
                                // single move is skipped and the flag is cleared.
                                if (curColIndex == _COL_DR)
                                {
                                    // 当为修改时 需要这个判断
                                    if (!blnFromChange)
                                    {
                                        MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex, _COL_CR);
                                    }
                                    else
                                    {
                                        blnFromChange = false;
                                    }
                                }
                                else if ((MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1 > curRowIndex + 1))
                                {
                                    // A zero credit moves to the next row's summary only when that
                                    // row is an entry row, never onto the total row.
                                    MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex + 1, _COL_ABST);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("在单元格里输入时发生异常！", ex);
            }  
        }

        /// <summary>
        /// Grid进入单元格
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void grdCred_EnterCell(object sender, EnterCellEventArgs e)
        {
            try
            {
                // Only entry rows refresh the auxiliary grid. The refresh runs only when the row
                // differs from preRowIndex or preRowIndex is 0, so moving within one row keeps the
                // values already shown.
                MFMCREDENSEFORM.btnSelectElement.Visible = false;
                // 不是最后一行时进入新行显示辅助账
                if (MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count > 1
                    && e.Row < MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1) 
                {
                    if (e.Row != preRowIndex || preRowIndex == 0)
                    {
                        if (fmCredenseModel != null 
                            && MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex < fmCredenseModel.CREDITEM.Count)
                        {
                            ShowCredItemElement(
                                System.Convert.ToInt32(fmCredenseModel.CREDITEM[e.Row].SUBJID), fmCredenseModel.CREDITEM[e.Row]);
                        }
                        preRowIndex = e.Row;
                    }
                }
                // 对于最后的 是发生额的时候增加一行 但在EditModeStart中的时候增加一行
                if (e.Row == MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 2)
                {
                    // Entering the debit or credit column of the last entry row appends a row when
                    // the opposite column already has text, as the Enter key does. For example, if
                    // the last row has credit 50, moving into its debit column adds a row,
                    // pre-fills the balance and moves to the new summary.
                    if (e.Column == _COL_DR)
                    {
                        if (MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[e.Row, _COL_CR].Text != "")
                        {
                            // 增加新行
                            MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Add(e.Row + 1, 1);
                            // 增加一条新的凭证条目
                            FMCredItemModel fmcreditemmodel = new FMCredItemModel();
                            fmCredenseModel.CREDITEM.Add(fmcreditemmodel);
                            CalculateFund();
                            // 凭证条目加入Grid的新行
                            MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(e.Row + 1, _COL_ABST);
                        }
                    }
                    else if (e.Column == _COL_CR)
                    {
                        if (MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[e.Row, _COL_DR].Text != "")
                        {
                            // 增加新行
                            MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Add(e.Row + 1, 1);
                            // 增加一条新的凭证条目
                            FMCredItemModel fmcreditemmodel = new FMCredItemModel();
                            fmCredenseModel.CREDITEM.Add(fmcreditemmodel);
                            CalculateFund();
                            // 凭证条目加入Grid的新行
                            MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(e.Row + 1, _COL_ABST);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("选中单元格发生异常！", ex);
            }  
        }

        /// <summary>
        /// Grid开始编辑
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void grdCred_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            try
            {
                // 简单地点击到另一格时则此时会出现闪烁
                MFMCREDENSEFORM.btnSelect.Visible = true;
                int curCol = MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex;
                int curRow = MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex;
                SelectGridCell();               
                // 摘要自动拷贝
                if (curCol == _COL_ABST && curRow > 0 && MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRow, 0].Text == ""
                    && this.CredOption != null && this.CredOption.ISALLOWAUTOCOPY && curRow > 0)
                {
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRow, 0].Value
                        = MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRow - 1, 0].Value;
                }

                //不是最后一行开始编辑时进入新行显示辅助账
                if (MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count > 1
                    && curRow < MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1)
                {
                    if (curRow != preRowIndex || preRowIndex == 0)
                    {
                        if (fmCredenseModel != null 
                            && MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex < fmCredenseModel.CREDITEM.Count)
                        {
                            ShowCredItemElement(System.Convert.ToInt32(fmCredenseModel.CREDITEM[curRow].SUBJID), 
                                fmCredenseModel.CREDITEM[curRow]);
                        }
                        preRowIndex = curRow;
                    }
                }
            }
            catch (Exception)
            {
                ShowErrorMsg("Grid开始编辑时发生异常！");
            }
        }

        /// <summary>
        /// Grid数值改变
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void grdCred_EditChange(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                // 借方为0进贷方自动清空借方 贷方为0进借方自动清空贷方
                switch (e.Column)
                {
                    case _COL_DR:
                        if (MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[e.Row, _COL_CR].Text != "")
                        {
                            MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[e.Row, _COL_CR].Value = null;
                        }
                        break;
                    case _COL_CR:
                        if (MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[e.Row, _COL_DR].Text != "")
                        {
                            MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[e.Row, _COL_DR].Value = null;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// Grid值改变
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void grdCred_Change(object sender, ChangeEventArgs e)
        {
            int curCol = e.Column;
            // Only the subject column is resolved here. Its text is reduced to a bare code by
            // GetStrCode and looked up through SetSubject, and blnFromChange tells the Enter
            // handler that the cursor has already moved.
            if (curCol == _COL_SUBJ)
            {
                try
                {
                    string strCode = MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[e.Row, e.Column].Text;
                    if (strCode == "") return;
                    strCode = GetStrCode(strCode);
                    blnFromChange = true;
                    SetSubject(false, strCode, e.Row);
                }
                catch (Exception)
                {
                    ShowErrorMsg("选择科目时发生异常！");
                }
            }

            // Any change in any column marks the voucher unsaved.
            blnIsSaved = false;

        }

        void grdAuxi_DialogKey(object sender, DialogKeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return && this.EditState != LANDANEX.FM.UI.BasicUIC.EditStates.View)
                {
                    int curColIndex = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveColumnIndex;
                    // Focus is pulled off the auxiliary grid first; each branch below then sends
                    // it where it belongs.
                    MFMCREDENSEFORM.lblMaker.Focus();
                    // A code already typed and resolved in grdAuxi_Change has moved the cursor, so
                    // this Enter is consumed by clearing the flag.
                    if (blnFromAuxiEditor)
                    {
                        blnFromAuxiEditor = false;
                        return;
                    }
                    blnFromAuxiEditor = false;
                    if (MFMCREDENSEFORM.grdAuxi.ActiveSheet.ColumnCount == 0)
                    {
                        return;
                    }
                    // An empty element cell opens the picker. A filled last column returns to the
                    // debit column of the active entry row, and any other column advances to the
                    // next element.
                    if (MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, curColIndex].Text == "")
                    {
                        SetSubjelt(true, curColIndex, "", MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex);
                    }
                    else if (curColIndex == MFMCREDENSEFORM.grdAuxi.ActiveSheet.ColumnCount - 1)
                    {
                        MFMCREDENSEFORM.grdCred.Focus();
                        MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(
                            MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex, 2);
                    }
                    else
                    {
                        MFMCREDENSEFORM.grdAuxi.Focus();
                        MFMCREDENSEFORM.grdAuxi.ActiveSheet.SetActiveCell(0, curColIndex + 1);
                    }
                    // Marking the key handled stops the grid from also moving its own active cell.
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 辅助文本框发生左变化的时候
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        void grdAuxi_LeftChange(object sender, LeftChangeEventArgs e)//滚动的时候
        {
            // Horizontal scrolling moves the cells under the element button, so it is hidden until
            // a cell is entered or edited again.
            MFMCREDENSEFORM.btnSelectElement.Visible = false;
        }

        /// <summary>
        /// 辅助文本框的编辑器就绪状态，但未显示可编辑的文本时发出此事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        void grdAuxi_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            int curCol = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveColumnIndex;
            int curRow = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveRowIndex;
            // A column without a tag carries no element, so no button is placed.
            if (MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[curCol].Tag == null)
            {
                return;
            }

            FMSubjeltModel fmsubjeltmodel
                = (FMSubjeltModel)MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[curCol].Tag;

            if (fmsubjeltmodel.ACCTELTCODE != null && fmsubjeltmodel.ACCTELTCODE != "")
            {
                btnSelectElementShow(curCol, curRow);
            }
            else
            {
                MFMCREDENSEFORM.btnSelectElement.Visible = false; 
            }
            // The entry grid's select button is hidden while an element cell is being edited.
            MFMCREDENSEFORM.btnSelect.Visible = false; 

        }

        /// <summary>
        /// 辅助文本框进入单元格，并且此时单元格对应的科目对象已经设置完毕
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        void grdAuxi_EnterCell(object sender, EnterCellEventArgs e) 
        {
            MFMCREDENSEFORM.btnSelect.Visible = false; 
            int curCol = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveColumnIndex;
            int curRow = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveRowIndex;
            FMSubjeltModel fmsubjeltmodel
                = (FMSubjeltModel)MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[curCol].Tag;

            // Coded elements get the picker button at the cell, while free-text elements hide it.
            if (fmsubjeltmodel.ACCTELTCODE != null && fmsubjeltmodel.ACCTELTCODE != "")
            {
                btnSelectElementShow(curCol, curRow);
            }
            else
            {
                MFMCREDENSEFORM.btnSelectElement.Visible = false; 
            }
        }

        /// <summary>
        /// 辅助文本框的值发生变化
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        void grdAuxi_Change(object sender, ChangeEventArgs e)
        {
            int curCol = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveColumnIndex;
            int curRow = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveRowIndex;
            int curGridRow = MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex;
            // The auxiliary grid has a single row, so the value is always read from row 0 of the
            // active column. The item updated is the one at the entry grid's active row.
            string strCode = MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, curCol].Text;
            if (strCode != "")
            {
            // A typed value is reduced to its code and resolved by SetSubjelt, which also moves
            // the cursor. The flag stops the following Enter from repeating that work.
            strCode = GetStrCode(strCode);
            SetSubjelt(false, curCol, strCode, curGridRow);
                blnFromAuxiEditor = true;
            }
            else
            {
                blnFromAuxiEditor = false;
            }
            blnIsSaved = false;
        }
        /// <summary>
        /// 当点击凭证条目中的事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        void grdCred_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Clicks refresh the auxiliary grid only in view state; while editing, EnterCell
                // and EditModeStarting handle the refresh.
                if (!this.EditState.Equals(LANDANEX.FM.UI.BasicUIC.EditStates.View))
                {
                    return;
                }
                // 点击时如果不是最后一行的话绑定辅助账
                if (e.Row != MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1
                    && !e.RowHeader && !e.ColumnHeader && fmCredenseModel != null)
                {
                    if (MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex < fmCredenseModel.CREDITEM.Count)
                    {
                        ShowCredItemElement(
                            System.Convert.ToInt32(fmCredenseModel.CREDITEM[e.Row].SUBJID), fmCredenseModel.CREDITEM[e.Row]);
                    }
                    MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex = e.Row;
                }  
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message,ex);
            }
        }

        
        /// <summary>
        /// Grid双击左键发生时
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void grdCred_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Double-clicking an entry cell while editing acts like a click on the select
                // button, opening the summary or subject picker for the active column. The total
                // row is excluded.
                if (!this.EditState.Equals(LANDANEX.FM.UI.BasicUIC.EditStates.View) && e.Row != this.MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1 &&
                      !e.RowHeader && !e.ColumnHeader && MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex != MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1)
                {
                    SelectGridCell();
                    this.btnSelect_Click(sender, e);
                }
            }
            catch
            {
                throw;
            }
        }
        
        /// <summary>
        /// Grid进入
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void grdCred_Enter(object sender, EventArgs e)
        {
            try
            {
                MFMCREDENSEFORM.btnSelectElement.Visible = false;
                // Entering the grid on an entry row places the select button over the active cell.
                if (MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count > 1
                    && MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex < MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1)
                {                    
                    SelectGridCell();
                }
            }
            catch (Exception)
            {
                ShowErrorMsg("Grid聚焦时发生异常！");
            }
        }

        void ActiveSheet_RowChanged(object sender, SheetViewEventArgs e)
        {
            try
            {
                // The total row's debit and credit cells sum every entry row above them using
                // R1C1-relative references. With 4 rows the total is row 3, and the debit formula
                // SUM(R[-1]C3:R[-3]C3) covers rows 2 down to 0 of the third column.
                if (MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount > 0)
                {
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1, 2].Formula
                            = "SUM(R[-1]C3:R[-" + Convert.ToString(MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1) + "]C3)";
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1, 3].Formula
                            = "SUM(R[-1]C4:R[-" + Convert.ToString(MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1) + "]C4)";
                    // The subject cell of the total row holds the caption, while its amount cells
                    // keep the formulas.
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1, 1].Text = "合      计";
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region 菜单和工具栏自定义事件处理函数
        /// <summary>
        /// 工具栏按钮点击事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        void tsToolStrip_ItemClicked2(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any toolbar click hides both floating buttons, which are only placed while a grid
            // cell is being edited.
            MFMCREDENSEFORM.btnSelect.Visible = false;
            MFMCREDENSEFORM.btnSelectElement.Visible = false;
        }
        #endregion

        #region 窗体控件自定义事件处理函数
        /// <summary>
        /// 凭证日期按键
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        void dtDate_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Key value 13 is Enter. The date field passes focus to the attachment count,
                // which in turn passes it to the first cell of the entry grid.
                if (e.KeyValue == 13 )
                {
                    this.MFMCREDENSEFORM.udAcc.Select();
                }
            }
            catch (Exception)
            {
                ShowErrorMsg("键入回车时发生异常！");
            }
        }
        /// <summary>
        /// 附件控件按键
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        void udAcc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == 13)
                {
                    // Enter on the attachment count starts entry at row 0, column 0 of the entry
                    // grid.
                    this.MFMCREDENSEFORM.grdCred.Select();
                    this.MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex = 0;
                    this.MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex = 0;
                    
                }
            }
            catch (Exception)
            {
                ShowErrorMsg("键入回车时发生异常！");
            }
        }

        /// <summary>
        /// 窗口尺寸任意拉动后调整按钮、辅助账格子等
        /// 在不是最小化状态下有效
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件对象</param>
        void MFMCREDENSEFORM_Resize(object sender, EventArgs e)
        {
            try
            {
                bool blnVisible = false;
                // When the form has a parent form, the parent's window state decides. Layout is
                // recomputed only when the window is not minimized, so minimizing leaves the last
                // layout in place.
                if (this.MFMCREDENSEFORM.ParentForm != null)
                {
                    if (this.MFMCREDENSEFORM.ParentForm.WindowState != FormWindowState.Minimized)
                    {
                        blnVisible = true;
                    }
                }
                else
                {
                    if (this.MFMCREDENSEFORM.WindowState != FormWindowState.Minimized)
                    {
                        blnVisible = true;
                    }
                }
                if (blnVisible)
                {
                    int curColCount = MFMCREDENSEFORM.grdAuxi.ActiveSheet.ColumnCount;
                    int curControlWidth = this.MFMCREDENSEFORM.Width;
                    int curColWidth = 0;
                    if (curColCount > 0)
                    {
                        // The auxiliary columns share the form width less 80 equally; width 1200
                        // with 3 columns gives 373 each. With no columns the width stays 0 and the
                        // loop below does nothing.
                        curColWidth = (curControlWidth - 80) / curColCount;
                    }
                    MFMCREDENSEFORM.lblDate.Left = (this.MFMCREDENSEFORM.Width - 400) / 2 - 80;
                    MFMCREDENSEFORM.dtDate.Left = (this.MFMCREDENSEFORM.Width - 400) / 2 - 40;
                    MFMCREDENSEFORM.lblAudit.Left = (this.MFMCREDENSEFORM.Width - 400) / 2 - 80;
                    MFMCREDENSEFORM.lblAuditor.Left = (this.MFMCREDENSEFORM.Width - 400) / 2 - 40;
                    // This is the same layout as OnFormLoad, recomputed from the new width.
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[0].Width = this.MFMCREDENSEFORM.Width / 12 * 4 - 40;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[1].Width = this.MFMCREDENSEFORM.Width / 12 * 5 - 40;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[2].Width = (this.MFMCREDENSEFORM.Width - MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[0].Width - MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[1].Width) / 2 - 40;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[3].Width = MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[2].Width;
                    MFMCREDENSEFORM.grpAuxi.Height = this.MFMCREDENSEFORM.Height / 4;
                    for (int i = 0; i < curColCount; i++)
                    {
                        MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[i].Width = curColWidth;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("窗口尺寸变化时发生异常！", ex);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 参照科目到窗口，将科目代出显示到主表格内
        /// </summary>
        /// <param name="blnFromButton">是否按钮调用</param>
        /// <param name="NewSubjCode">科目代码</param>
        /// <param name="curRowIndex">当前行</param>
        /// <returns>参照科目是否成功</returns>
        private bool SetSubject(bool blnFromButton, string NewSubjCode , int curRowIndex)
        {
            try
            {
                // SubjID 0 makes ValidateIsLeafFmSubject check by code on the typed-code path; the
                // button path replaces it with the picked ID first.
                int SubjID = 0;
                int BackSubjID;
                bool leaf = false;     //科目是不是为末级的标志
                string NewSubjCode1 = NewSubjCode;     //用于给"NewSubjCode"赋值，不影响原始值
                
                //（1）如果是按钮选取科目，则
                if (blnFromButton)
                {
                    ElementItem tempElementItem = SelectWindow(_COL_SUBJ);
                    // A picked subject must pass the leaf check; if it fails, leaf is set to true
                    // and the cell is cleared below. Cancelling refocuses the grid and returns
                    // false without touching the cell.
                    if (tempElementItem.ElementItemCode != null && tempElementItem.ElementItemCode != "")
                    {
                        SubjID = tempElementItem.ElementItemID;           //科目ID
                        NewSubjCode1 = tempElementItem.ElementItemCode;             //科目代码
                       
                        //判断，如果是非末级的一级科目，让光标移到本行的最后一列，并作出非法警告;
                        if (!this.ValidateIsLeafFmSubject(SubjID, NewSubjCode1))
                        {
                            leaf = true;
                        }
                    }
                    else
                    {   //如果点击了取消
                        this.MFMCREDENSEFORM.grdCred.Focus();
                        return false;
                    }
                }
                //（2）如果不是按钮选取科目，则继续下面的处理
                else
                {
                    //判断::1 如果是非法科目 2  如果是主科目
                    if (!ValidateIsLeafFmSubject(SubjID, NewSubjCode1))
                    {
                        leaf = true;
                    }
                    else
                    {
                        // 根据科目代码查找科目ID
                        FMSubjectModel SubjNowModel = FMSubjectService.FindFMSubject(
                                                                    LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, NewSubjCode);

                        // A code that passes the leaf check is then looked up in the current
                        // account. No match returns false and leaves the cell and model unchanged.
                        if (SubjNowModel != null)
                        {
                            SubjID = SubjNowModel.SUBJID;
                            NewSubjCode1 = SubjNowModel.SUBJCODE;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                // Here leaf being true means the subject failed validation. The subject text and
                // tag are cleared, and tag 0 makes MakeCredItem reject the row; the cursor returns
                // to the subject column.
                if (leaf)
                {
                    this.MFMCREDENSEFORM.grdCred.Focus();
                    MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex, _COL_DR);//移到下一列，即借方
                    this.MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRowIndex, _COL_SUBJ].Value = "";
                    this.MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRowIndex, _COL_SUBJ].Tag = 0;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex, _COL_SUBJ);
                    return false;
                }
                else
                {
                    //得到以前的科目ID号
                    BackSubjID = System.Convert.ToInt32(fmCredenseModel.CREDITEM[curRowIndex].SUBJID);
                    //不管对不对都先填入格子中 再用辅助账判断处理
                    MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex, _COL_DR);//移到下一列，即借方
                    // The previous SUBJID is read before the new one is stored, so a change of
                    // subject can be detected below. The cell shows the subject name and its tag
                    // and the model item get the new ID.
                    this.MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRowIndex, _COL_SUBJ].Value = GetSubjName(NewSubjCode1);
                    this.MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[curRowIndex, _COL_SUBJ].Tag = SubjID;
                    // 放入凭证条目
                    fmCredenseModel.CREDITEM[curRowIndex].SUBJID = SubjID;
                    // 对不同科目类别进行不同处理（画表头）
                    List<FMSubjeltModel> list;
                    // Only a real change of subject rebuilds the auxiliary grid and prompts for
                    // each element through AddCredItemElement; re-entering the same subject keeps
                    // stored element values. The active cell sits on the subject column during the
                    // prompts and moves to the debit column afterwards.
                    if (SubjID.Equals(BackSubjID) == false)
                    {
                        list = FMSubjEltService.FindAllFMSubjelt(SubjID);
                        InitCredItemGrid(list);
                        // 增加科目相应的辅助账条目
                        if (list != null && list.Count > 0)
                        {
                            if(!blnFromButton)
                            {                           
                                MFMCREDENSEFORM.btnSelect.Focus(); 
                            }
                            MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex, _COL_SUBJ);
                            AddCredItemElement(SubjID, curRowIndex);
                            MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(curRowIndex, _COL_DR);
                        }
                    }
                    this.MFMCREDENSEFORM.grdCred.Focus();
                    return true;
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 参照辅助账要素到窗口，填入凭证条目
        /// </summary>
        /// <param name="curColIndex">当前列序号</param>
        private bool SetSubjelt(bool blnFromButton,int curColIndex, string elementCode,int credRow)
        {
            try
            {   
                // 要素代码字典表FMElement 非空则检查编码 否则通过点击时获得
                FMSubjeltModel fmsubjeltmodel = (FMSubjeltModel)MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[curColIndex].Tag;
                string strsubjeltcode = fmsubjeltmodel.ACCTELTCODE;
                string strrefeltcode = fmsubjeltmodel.REFFIELDCODE;
                decimal eltlevel = fmsubjeltmodel.ELTLEVEL;
                // A free-text column (empty ACCTELTCODE) is copied straight into the item, with
                // its text used as both code and name.
                if (fmsubjeltmodel.ACCTELTCODE == null || fmsubjeltmodel.ACCTELTCODE == "")
                {                    
                    string strvalue=MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, curColIndex].Text;                    
                    SetCredItem(strrefeltcode, 0, strvalue, strvalue, credRow);
                }
                // The cursor advances before any lookup. The last element column returns to the
                // entry grid's debit column; other columns move to the next element.
                if (curColIndex == MFMCREDENSEFORM.grdAuxi.ActiveSheet.ColumnCount - 1)
                {
                    MFMCREDENSEFORM.grdCred.ActiveSheet.SetActiveCell(MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex, _COL_DR);
                    MFMCREDENSEFORM.grdCred.Focus();
                }
                else
                {
                    MFMCREDENSEFORM.grdAuxi.ActiveSheet.SetActiveCell(0, curColIndex + 1);
                    MFMCREDENSEFORM.grdAuxi.Focus();
                }
                // 如果 非空则检查编码 否则通过点击时获得
                fmsubjeltmodel = (FMSubjeltModel)MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[curColIndex].Tag;
                strsubjeltcode = fmsubjeltmodel.ACCTELTCODE;
                strrefeltcode = fmsubjeltmodel.REFFIELDCODE;
                eltlevel = fmsubjeltmodel.ELTLEVEL;
                // The tag is read again after the focus change. A free-text column needs nothing
                // more and reports success.
                if (fmsubjeltmodel.ACCTELTCODE == null || fmsubjeltmodel.ACCTELTCODE == "")
                {
                    return true;
                }
                ElementItem fmelt;
                // From the button, the element picker for REFFIELDCODE opens. A pick is shown as
                // [code]name with the element ID in the cell tag and stored in the item.
                // Cancelling puts the cursor back on this column and returns false.
                if (blnFromButton) //从按钮调用
                {
                    fmelt = ShowElementInfo(fmsubjeltmodel.REFFIELDCODE);
                    if (fmelt.ElementItemCode != null && fmelt.ElementItemCode != "")
                    {
                        MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, curColIndex].Tag = fmelt.ElementItemID;
                        MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, curColIndex].Value = "[" + fmelt.ElementItemCode + "]" + fmelt.ElemnetItemName;
                        SetCredItem(strrefeltcode, fmelt.ElementItemID, fmelt.ElementItemCode, fmelt.ElemnetItemName, credRow);
                        return true;
                    }
                    else
                    {
                        this.MFMCREDENSEFORM.grdAuxi.Focus();
                        MFMCREDENSEFORM.grdAuxi.ActiveSheet.SetActiveCell(0, curColIndex);
                        return false;
                    }
                }
                else
                {
                    // A typed code is looked up in the current account. An unknown code shows a
                    // warning, clears the cell and the item's field (ID 0, empty code and name),
                    // and refocuses the column.
                    fmelt = FMPTElementService.GetSingleElementItemByEltCode(
                        fmsubjeltmodel.REFFIELDCODE, LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, elementCode);
                    if (fmelt.ElementItemCode == null)
                    {
                        ShowWarningMsg("没有该要素值编码");
                        MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, curColIndex].Tag = 0;
                        MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, curColIndex].Value = "";

                        this.MFMCREDENSEFORM.grdAuxi.Focus();
                        MFMCREDENSEFORM.grdAuxi.ActiveSheet.SetActiveCell(0, curColIndex);
                        SetCredItem(strrefeltcode, 0,"","",credRow);
                        return false;
                    }
					else 
					{
                        MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, curColIndex].Tag = fmelt.ElementItemID;
                        MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, curColIndex].Value = "[" + fmelt.ElementItemCode + "]" + fmelt.ElemnetItemName;
                        SetCredItem(strrefeltcode, fmelt.ElementItemID, fmelt.ElementItemCode, fmelt.ElemnetItemName, credRow);
						return true;
					}
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 弹出对话框选择摘要或者科目
        /// </summary>
        /// <param name="curCol">当前列序号</param>
        /// <returns>选取到的摘要或科目Model</returns>
        private ElementItem SelectWindow(int curCol)
        {
            try
            {
                ElementItem ElementItemFSAbst = new ElementItem();
                if (curCol == _COL_ABST)
                {
                    // The summary column uses the element service's summary picker for the current
                    // account.
                    ElementItemFSAbst = this.FMPTElementService.GetSingleAbstItemByForm(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                }
                // 点击科目列 参照科目字典表FMSubject
                // 所有科目级别均可参照至明细级
                if (curCol == _COL_SUBJ)
                {
                    //打开选择科目窗体
                    LANDANEX.FM.UI.SubjElement.SubjectManage.Forms.FMSelectSubjForm subjectSelectForm = new LANDANEX.FM.UI.SubjElement.SubjectManage.Forms.FMSelectSubjForm();
                    subjectSelectForm.Para4 = "LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.SelectSubjUIC";
                    subjectSelectForm.ShowDialog(this.MFMCREDENSEFORM);
                    // On OK, the subject's code and name come from a fresh lookup by the returned
                    // SubjID. On cancel, ElementItemID is 0 and the code keeps the value of the
                    // new ElementItem, which SetSubject treats as a cancel when it is null or
                    // empty.
                    if (subjectSelectForm.DialogResult == DialogResult.OK)
                    {
                        ElementItemFSAbst.ElementItemID = subjectSelectForm.SubjID;
                        FMSubjectModel SubjectModel = FMSubjectService.FindFMSubject(subjectSelectForm.SubjID);
                        ElementItemFSAbst.ElementItemCode = SubjectModel.SUBJCODE;
                        ElementItemFSAbst.ElemnetItemName = SubjectModel.SUBJNAME;
                        
                    }
                    else
                    {
                        ElementItemFSAbst.ElementItemID = 0;
                    }
                    return ElementItemFSAbst;
                }
                
                ElementItemFSAbst.ElementItemCode = "";
                return ElementItemFSAbst;
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// 弹出对话框选择辅助明细值
        /// </summary>
        /// <param name="fieldeltcode">辅助账代码</param>
        /// <returns>选取到的辅助明细值Model</returns>
        private ElementItem ShowElementInfo(string fieldeltcode)
        {
            try
            {
                // Opens the element picker for the given field code within the current account and
                // returns the pick.
                return FMPTElementService.GetSingleElementItemByFieldcodeForm(fieldeltcode, LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 根据科目ID添加辅助账条目到工作表
        /// </summary>
        /// <param name="subjectID">科目ID</param>
        /// <param name="credRow">对应的凭坐在Grid中行的序号</param>
        private void AddCredItemElement(int subjectID,int credRow)
        {
            try
            {
                // Prompts once per element of the subject, filling auxiliary cell i and the item
                // at credRow. The element order must match the columns InitCredItemGrid built from
                // the same lookup.
                List<FMSubjeltModel> list = FMSubjEltService.FindAllFMSubjelt(subjectID);
                if (list != null && list.Count != 0)
                {
                    Type type = typeof(FMCredItemModel);
                    PropertyInfo proInfo = null;

                    for (int i = 0; i < list.Count; i++)
                    {
                        // Coded elements open the picker. A pick is written to the cell as
                        // [code]name and to the item property named by REFFIELDCODE: the element
                        // ID for an Int32 property, the name otherwise. Cancelling leaves both
                        // untouched.
                        if (list[i].ACCTELTCODE != null && list[i].ACCTELTCODE != "")
                        {
                            ElementItem fmelt = ShowElementInfo(list[i].REFFIELDCODE);
                            if (fmelt.ElementItemCode != null && fmelt.ElementItemCode != "")
                            {
                                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Tag = fmelt.ElementItemID;
                                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Value = "[" + fmelt.ElementItemCode + "]" + fmelt.ElemnetItemName;
                                proInfo = type.GetProperty(list[i].REFFIELDCODE);
                                if (null != proInfo)
                                {
                                    if (proInfo.PropertyType.FullName == "System.Int32")
                                    {
                                        proInfo.SetValue(fmCredenseModel.CREDITEM[credRow], fmelt.ElementItemID, null);
                                    }
                                    else
                                    {
                                        proInfo.SetValue(fmCredenseModel.CREDITEM[credRow], fmelt.ElemnetItemName, null);
                                    }
                                }
                            }
                        }
                        //自由格式要素
                        else
                        {
                            // Free-text elements open a text form titled with the element name. On
                            // OK the text goes into the cell, its tag and the item property.
                            FMCredTextEditForm form = new FMCredTextEditForm();
                            form.FieldName = list[i].ACCTELTNAME;
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                string textvalue = form.StrValue;
                                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Tag = textvalue;
                                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Value =textvalue;

                                proInfo = type.GetProperty(list[i].REFFIELDCODE);
                                //设置凭证条目ID的值
                                if (null != proInfo)
                                {// 不带币种
                                    proInfo.SetValue(fmCredenseModel.CREDITEM[credRow], textvalue, null);
                                }
                            }
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 体现凭证条目的值
        /// </summary>
        /// <param name="subjectID">科目ID</param>
        /// <param name="credItem">凭证条目</param>
        private void ShowCredItemElement(int subjectID, FMCredItemModel credItem)
        {
            try
            {
                // Columns are always rebuilt for the subject, even without an item, so passing
                // null only resets the column layout.
                List<FMSubjeltModel> list = FMSubjEltService.FindAllFMSubjelt(subjectID);
                InitCredItemGrid(list);
                if (null == credItem)
                {
                    return;
                }

                if (list.Count > 0)
                {
                    Type type = typeof(FMCredItemModel);
                    PropertyInfo proInfo = null;
                    string strrefeltcode;
                    ElementItem fmelement = new ElementItem();
                    // Each column's tag gives the element, and its REFFIELDCODE names the
                    // FMCredItemModel property read by reflection. A column whose code matches no
                    // property is left empty.
                    for (int i = 0; i < MFMCREDENSEFORM.grdAuxi.ActiveSheet.ColumnCount; i++)
                    {
                        FMSubjeltModel fmsubjeltmodel = (FMSubjeltModel)MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[i].Tag;
                        strrefeltcode = fmsubjeltmodel.REFFIELDCODE;
                        proInfo = type.GetProperty(strrefeltcode);
                        if (proInfo != null)
                        {
                            // Free-text elements and BDGYEAR show the stored value as text. Int32
                            // properties hold element IDs, which are looked up to show [code]name,
                            // or the name alone when no code comes back. Other properties show
                            // their string form.
                            if (fmsubjeltmodel.ACCTELTCODE == null || fmsubjeltmodel.ACCTELTCODE == "")
                            {
                                string strtext = Convert.ToString(proInfo.GetValue(credItem, null));
                                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Value = strtext;
                                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Tag =strtext;
                            }
                            else if (strrefeltcode == "BDGYEAR")
                            {
                                string strtext = Convert.ToString(proInfo.GetValue(credItem, null));
                                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Value = strtext;
                                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Tag =strtext;
                            }
                            else if (proInfo.PropertyType.FullName == "System.Int32")
                            {
                                fmelement = this.FMPTElementService.GetSingleElementItemByEltCode(strrefeltcode, AcctID, System.Convert.ToInt32(proInfo.GetValue(credItem, null)));
                                if(fmelement.ElementItemCode!=null)
                                {
                                    MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Value = "[" + fmelement.ElementItemCode + "]" + fmelement.ElemnetItemName;
                                }
                                else
                                {
                                    MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Value = fmelement.ElemnetItemName;
                                }
                                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Tag = fmelement.ElementItemID;
                            }
                            else
                            {
                                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Value = proInfo.GetValue(credItem, null).ToString();
                                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Tag = MFMCREDENSEFORM.grdAuxi.ActiveSheet.Cells[0, i].Text;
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
        /// 根据科目ID添加辅助账条目到工作表
        /// </summary>
        /// <param name="list">辅助项列表</param>
        private void InitCredItemGrid(List<FMSubjeltModel> list)
        {
            try
            {
                // The grid is disabled while its columns are rebuilt. Setting ColumnCount to 0
                // first drops the old columns and tags, and a null list leaves the grid empty and
                // still disabled.
                MFMCREDENSEFORM.grdAuxi.Enabled = false;
                MFMCREDENSEFORM.grdAuxi.ActiveSheet.ColumnCount = 0;
                if (null == list)
                {
                    return;
                }
                MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns.Count = list.Count;
                for (int i = 0; i < list.Count; i++)
                {
                    MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[i].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                    MFMCREDENSEFORM.grdAuxi.ActiveSheet.ColumnHeader.Cells[0, i].Value = list[i].ACCTELTNAME;
                    // Each column gets an equal share of the auxiliary grid width less 80; width
                    // 980 with 3 elements gives 300.
                    MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[i].Width = (MFMCREDENSEFORM.grdAuxi.Width - 80) / list.Count;
                    MFMCREDENSEFORM.grdAuxi.ActiveSheet.ColumnHeader.Cells[0, i].Tag = list[i].ACCTELTCODE;
                    // The column tag keeps the whole FMSubjeltModel, which the picker, change and
                    // display methods read back.
                    MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[i].Tag = list[i];
                }
                MFMCREDENSEFORM.grdAuxi.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 判断科目是否为末级
        /// </summary>
        /// <param name="subjID">科目ID号</param>
        /// <param name="subjCode">科目编码</param>
        /// <returns>科目的判断结果 是则返回TRUE 不是则返回FALSE</returns>
        private bool ValidateIsLeafFmSubject(int subjID, string subjCode)
        {
            String err = "";
            // A subjID of 0 means only the code is known, so the account-and-code check is used;
            // otherwise the check goes by ID. Either failure shows the service's message and sets
            // the active column to the subject column.
            if (subjID == 0)
            {
                if (!FMSubjectService.ValidateIsLeafFmSubject(
                    LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, subjCode, ref err))
                {
                    this.ShowInformationMsg(err);
                    MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex = 1;
                    return false;
                }
            }
            //末级科目(SUBJID)不为0，不是主科目，通过此函数判断
            else if (!FMSubjectService.ValidateIsLeafFmSubject(subjID, ref err))
            {
                MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex = 1;
                this.ShowInformationMsg(err);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// 分隔科目或摘要的代码
        /// </summary>
        /// <param name="strcode">分隔前科目或摘要代码</param>
        /// <returns>分隔后科目或摘要代码</returns>
        private string GetStrCode(string strCode)
        {
            try
            {
                if (strCode == "")
                {
                    return "";
                }
                // Full-width brackets are normalised first. A value starting with [ yields the
                // text up to the first ], so '[1001]Cash' gives '1001' and '[1001' gives '1001'.
                // Anything else, such as a bare '1001', is returned unchanged.
                strCode = strCode.Replace("［", "[");
                if (strCode.Substring(0, 1) == "[")
                {
                    strCode = strCode.Replace("］", "]");
                    if (strCode.IndexOf("]") != -1)
                    {
                        strCode = strCode.Substring(1, strCode.IndexOf("]") - 1);
                    }
                    else
                    {
                        strCode = strCode.Substring(1, strCode.Length - 1);
                    }
                }
                return strCode;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 设置凭证条目值
        /// </summary>
        /// <param name="FieldCode">辅助账代码</param>
        /// <param name="elementID">要素值ID</param>
        /// <param name="elementCode">要素值代码</param>
        /// <param name="elementName">要素值名称</param>
        /// <param name="credRow">在Grid中的行序号</param>
        private void SetCredItem(string FieldCode, int elementID, string elementCode, string elementName, int credRow)
        {
            try
            {   
                Type type = typeof(FMCredItemModel);
                PropertyInfo proInfo = null;
                // 设置凭证条目ID的值
                proInfo = type.GetProperty(FieldCode);
                if (null != proInfo)
                {
                    if (FieldCode == "BDGYEAR")
                    {
                        proInfo.SetValue(fmCredenseModel.CREDITEM[credRow], elementName.ToString(), null);
                    }
                    else if (proInfo.PropertyType.FullName == "System.Int32")
                    {
                        proInfo.SetValue(fmCredenseModel.CREDITEM[credRow], elementID, null);
                    }
                    else
                    {
                        proInfo.SetValue(fmCredenseModel.CREDITEM[credRow], elementName, null);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 设置凭证条目值
        /// </summary>
        /// <param name="credMould">凭证模板</param>
        private void SetCredItem(FMCredMouldModel credMould)
        {
            int i;
            int count = credMould.FMCredMouldItems.Count;
            FMCredMouldItemModel item = null;
            // CredOption is reloaded for the current account before the template is applied.
            CredOption = CredenseService.GetCredOption(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
            // 一、设置凭证类型
            for (i = 0; i < MFMCREDENSEFORM.cmbCredType.Items.Count; i++)
            {
                // Selects the combo entry for the template's voucher type. The model's CREDTYPEID
                // was already set from FMCREDTYPEMODEL by AddByCredMould.
                if (((LANDANEX.FM.Model.Credense.CredType.FMCredTypeModel)
                    (MFMCREDENSEFORM.cmbCredType.Items[i])).CREDTYPEID == credMould.CREDTYPEID)
                {
                    MFMCREDENSEFORM.cmbCredType.SelectedIndex = i;
                    break;
                }
            }
            // 二、设置 凭证格子
            // 增加本行属性
            MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1].Visible = true;
            // 创建足够行数的Grid
            MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Add(0, count);
            
            // 凭证条目增加新的空行
            for (i = 0; i < count; i++)
            {
                // Items are appended in template order. This relies on CREDITEM being empty on
                // entry, so that item i matches grid row i.
                FMCredItemModel fmcreditemmodel = new FMCredItemModel();
                fmCredenseModel.CREDITEM.Add(fmcreditemmodel);
            }
            // 显示数据
            for (i = 0; i < count; i++)
            {
                item = credMould.FMCredMouldItems[i];
                MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 0].Value = item.ABSTNAME;
                MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 1].Value = GetSubjNameByID(item.SUBJID);
                MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 1].Tag = item.SUBJID;
                // A debit template line shows 0 in debit and nothing in credit, and a credit line
                // the reverse; the actual amounts remain to be typed.
                if (item.DC == "借")
                {
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 2].Value = 0;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 3].Value = null;
                }
                else
                {
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 2].Value = null;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 3].Value = 0;
                }

                // Every FMCredMouldItemModel property with a same-named FMCredItemModel property
                // is copied into item i, so any field the two types share by name is carried
                // across.
                Type creteuType = typeof(FMCredMouldItemModel);
                PropertyInfo[] proInfos = creteuType.GetProperties();
                Type type = typeof(FMCredItemModel);
                PropertyInfo proInfo = null;
                foreach (PropertyInfo info in proInfos)
                {
                    proInfo = type.GetProperty(info.Name);
                    if (null != proInfo)
                    {
                        proInfo.SetValue(fmCredenseModel.CREDITEM[i], info.GetValue(item, null), null);
                    }
                }
            }
        }

        /// <summary>
        /// 用户选择或点击选择辅助按钮根据当前列和当前行设置按钮位置
        /// </summary>
        /// <param name="curCol">当前列号</param>
        /// <param name="curRow">当前行号</param>
        /// <param name="isVisible">控制按钮显示</param>
        private void btnSelectShow(int curCol, int curRow, bool isVisible)
        {
            try
            {
                if (this.EditState == LANDANEX.FM.UI.BasicUIC.EditStates.View)
                {
                    return;
                }
                // The total row never gets the button.
                if (curRow == MFMCREDENSEFORM.grdCred.ActiveSheet.RowCount - 1)//最后一行为合计
                {
                    return;
                }
                if (isVisible)
                {
                    // The button sits inside the active cell's bottom-right corner: cell origin
                    // plus the grid's offset plus column width or row height, minus the button
                    // size. For example, cell left 200, grid left 10, column width 150 and a
                    // 20-wide button give 340. This branch only moves the button; its caller makes
                    // it visible.
                    Rectangle rec = MFMCREDENSEFORM.grdCred.GetCellRectangle(MFMCREDENSEFORM.grdCred.GetActiveRowViewportIndex(),
                                                        MFMCREDENSEFORM.grdCred.GetActiveColumnViewportIndex(), curRow, curCol);
                    MFMCREDENSEFORM.btnSelect.Left = rec.Left + (int)(MFMCREDENSEFORM.grdCred.Left +
                        MFMCREDENSEFORM.grdCred.ActiveSheet.Columns[MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex].Width - 
                        MFMCREDENSEFORM.btnSelect.Width);

                    MFMCREDENSEFORM.btnSelect.Top = rec.Top + (int)(MFMCREDENSEFORM.grdCred.Top +
                        MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex].Height - 
                        MFMCREDENSEFORM.btnSelect.Height);
                    return;
                }
                //传过来为假时隐藏按钮
                MFMCREDENSEFORM.btnSelect.Visible = isVisible;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 用户选择或点击选择辅助要素根据当前列和当前行设置按钮位置
        /// </summary>
        /// <param name="curCol">当前列号</param>
        /// <param name="curRow">当前行号</param>
        private void btnSelectElementShow(int curCol, int curRow)
        {
            try
            {
                if (this.EditState == LANDANEX.FM.UI.BasicUIC.EditStates.View)
                {
                    return;
                }
                // Uses the same corner placement as btnSelectShow, but over the auxiliary grid,
                // and also makes the button visible. In view state it does nothing.
                Rectangle rec = MFMCREDENSEFORM.grdAuxi.GetCellRectangle(MFMCREDENSEFORM.grdAuxi.GetActiveRowViewportIndex(),
                                                       MFMCREDENSEFORM.grdAuxi.GetActiveColumnViewportIndex(), curRow, curCol);

                MFMCREDENSEFORM.btnSelectElement.Left = rec.Left + (int)(MFMCREDENSEFORM.grdAuxi.Left +
                        MFMCREDENSEFORM.grdAuxi.ActiveSheet.Columns[MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveColumnIndex].Width -
                        MFMCREDENSEFORM.btnSelectElement.Width);

                MFMCREDENSEFORM.btnSelectElement.Top = rec.Top + (int)(MFMCREDENSEFORM.grdAuxi.Top +
                    MFMCREDENSEFORM.grdAuxi.ActiveSheet.Rows[MFMCREDENSEFORM.grdAuxi.ActiveSheet.ActiveRowIndex].Height -
                    MFMCREDENSEFORM.btnSelectElement.Height);
                MFMCREDENSEFORM.btnSelectElement.Visible = true;
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据光标选取单元格显示或隐藏按钮(仅摘要科目列有按钮)
        /// </summary>
        private void SelectGridCell()
        {
            try
            {
                // Columns 0 and 1, summary and subject, have pickers and get the button; the
                // amount columns hide it.
                if (MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex < 2)
                {
                    this.btnSelectShow(MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex,
                        MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex, true);
                }
                else
                {
                    btnSelectShow(MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveColumnIndex, 
                            MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex, false);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 组织成功保存的好的凭证条目
        /// </summary>
        /// <param name="errMsg">返回的错误消息</param>
        /// <param name="curRow">产生问题的行号</param>
        /// <param name="curColumn">产生问题的列号</param>
        /// <returns>组织是否成功</returns>
        private bool MakeCredItem(ref string errMsg, ref int curRow, ref int curColumn)
        {
            try
            {
                // The row count includes the total row, so 2 or fewer rows means at most one entry
                // row.
                if (MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count <= 2)
                {
                    errMsg = "凭证至少应有两条分录！";
                    return false;
                }
                // Rows with zero in both amount columns (null counts as zero) are removed from the
                // grid and from CREDITEM at the same index. i then steps back so the row that
                // moved up is also checked.
                for (int i = 0; i < MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1; i++)
                {
                    // 凭证借贷金额均为0时删除
                    if (Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 2].Value) == 0
                    && Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 3].Value) == 0)
                    {
                        fmCredenseModel.CREDITEM.RemoveAt(i);
                        MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Remove(i, 1);
                        MFMCREDENSEFORM.btnSelect.Visible = false;
                        i--;
                        continue;
                    }
                    // 组织凭证条目摘要值
                    fmCredenseModel.CREDITEM[i].ABSTNAME
                            = MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, _COL_ABST].Text;
                    // 组织凭证条目科目值与借贷金额值 并判断借贷方有null或科目为空的的情况
                    if (Convert.ToInt32(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, _COL_SUBJ].Tag) <= 0)
                    {
                        // A subject tag of 0 or less, as left by a failed subject check, fails the
                        // row and points the cursor at its subject cell.
                        errMsg = "录入的科目非法！";
                        curRow = i;
                        curColumn = _COL_SUBJ;
                        return false;
                    }
                    fmCredenseModel.CREDITEM[i].SUBJID 
                        = Convert.ToInt32(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, _COL_SUBJ].Tag);
                    
                    // (1)两个不能同时有值        
                    if (Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 2].Value) != 0 && 
                       Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 3].Value) != 0)
                    {
                        errMsg = "同一条凭证分录不能同时有借贷金额！";
                        curRow = i;
                        curColumn = _COL_DR;
                        return false;
                    }
                    // (2)全借方
                    if (Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 2].Value) != 0)
                    {
                        // A single non-zero side sets DC to '借' with the debit amount, or to '贷'
                        // with the credit amount.
                        fmCredenseModel.CREDITEM[i].DC = "借";
                        fmCredenseModel.CREDITEM[i].FUNDS 
                            = Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 2].Value);
                    }
                    // (3)全贷方
                    else if (Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 3].Value) != 0)
                    {
                        fmCredenseModel.CREDITEM[i].DC = "贷";
                        fmCredenseModel.CREDITEM[i].FUNDS 
                            = Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[i, 3].Value);
                    }
                    // (4)借贷方全0
                    else
                    {
                        errMsg = "同一条分录不能借贷金额不能同时为零！";
                        curRow = i;
                        curColumn = _COL_DR;
                        return false;
                    }
                    // 处理条目中的外键、条目ID和条目号
                    fmCredenseModel.CREDITEM[i].CREDID = fmCredenseModel.CREDID;
                    // RECONO numbers the kept rows from 1 after removals. RECOID comes from the
                    // row tag set when an existing voucher was shown, and rows without a tag get a
                    // new ID from the service.
                    fmCredenseModel.CREDITEM[i].RECONO = i + 1;
                    // 新条目取新的条目ID，已有条目沿用原ID
                    if (null == MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[i].Tag)
                    {
                        fmCredenseModel.CREDITEM[i].RECOID = CredenseService.GetCredRecoID();
                    }
                    else
                    {
                        fmCredenseModel.CREDITEM[i].RECOID = 
                                        (int)MFMCREDENSEFORM.grdCred.ActiveSheet.Rows[i].Tag;
                    }
                }           
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 计算自动填充借贷方金额
        /// </summary>
        private void CalculateFund()
        {
            try
            {
                // The balancing amount is total debit minus total credit, with the credit of row
                // RowCount-2 (the row just appended) taken back out of the credit total. A
                // positive result fills the credit column of the row after the active one; a
                // negative one fills its debit column as a positive amount; zero leaves it empty.
                // Debit 100 and credit 60 give credit 40.
                decimal currentFund = Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1, 2].Value) -
                    (Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 1, 3].Value)
                      - Convert.ToDecimal(MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.Rows.Count - 2, 3].Value));
                if (currentFund > 0)
                {
                    // The active row is still the one being left, so ActiveRowIndex + 1 is the row
                    // just appended.
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex + 1, 2].Value = null;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex + 1, 3].Value = currentFund;
                }
                else if (currentFund < 0)
                {
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex + 1, 2].Value = -currentFund;
                    MFMCREDENSEFORM.grdCred.ActiveSheet.Cells[MFMCREDENSEFORM.grdCred.ActiveSheet.ActiveRowIndex + 1, 3].Value = null;
                }
                else
                {
                    return;
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}

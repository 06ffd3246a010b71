/*
 * Runs a modal dialog for batch-processing vouchers. GetCredList loads the vouchers of an account
 * and term that are in a start state, optionally narrowed to one voucher type, into the grid. It
 * stores that filter in fields and then opens the dialog. Toolbar clicks then tick or untick every
 * row, close the dialog, or run the batch. A batch run collects the ticked rows' models from the
 * row tags and stamps them with the current user and the start state. It sends them to the service
 * with the end state, logs the operation on success, and reloads the grid with the stored filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.Credense.Forms;
using LANDANEX.Framework;
using LANDANEX.FM.Model.Credense.CredType;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.Model.CAUser;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.Credense.UIC
{
    /// <summary>
    /// UIC控制层
    /// </summary>
    class CredBatchDealUIC : FMCredBaseUIC
    {
        /// <summary>
        /// The same form that the constructor receives; every grid and toolbar access goes through
        /// it.
        /// </summary>
        FMCredBatchDeal fmCredBatchDeal;

        /// <summary>
        /// The start state is the filter for the list and is also stamped on each processed
        /// voucher. Both states are stored by GetCredList and read by the toolbar handler.
        /// </summary>
        int credStartState;
        int credEndState;
        int mAcctID;
        int mCredTypeID;
        /// <summary>
        /// True only when the five-argument GetCredList opened the dialog; it decides whether the
        /// reload after a batch run also filters by mCredTypeID.
        /// </summary>
        bool mFilterByType;
        string mAcctTerm;

        public FMCredBatchDeal FmCredBatchDeal
        {
            get { return fmCredBatchDeal; }
            set { fmCredBatchDeal = value; }
        }

        #region Function CredBatchDealUIC   构造函数
        /// <summary>
        /// The constructor subscribes a toolbar handler for this instance, so two controllers built
        /// on one form would each react to every click.
        /// </summary>
        public CredBatchDealUIC(FMCredBatchDeal businessForm)
            : base(businessForm)
        {
            try
            {
                fmCredBatchDeal = businessForm;
                // fmCredBatchDeal must be assigned first, because InitGridStyle reads the grid
                // through FmCredBatchDeal.
                InitGridStyle();

                FmCredBatchDeal.utlManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(utlManager_ToolClick);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region GetCredList   根据条件获取单据列表
        /// <summary>
        /// The grid is filled before the filter fields are stored. ShowDialog comes after them, so
        /// any toolbar click sees this call's values. endState plays no part in the query and is
        /// only kept for the batch run.
        /// </summary>
        public void GetCredList(int acctID, string acctTerm, int startState, int endState, int credTypeID)
        {
            try
            {
                ShowCredData(CredenseService.FindCredList(acctID, acctTerm, credTypeID, startState));
                credStartState = startState;
                credEndState = endState;
                mAcctID = acctID;
                mCredTypeID = credTypeID;
                mFilterByType = true;
                mAcctTerm = acctTerm;
                // Blocks until the dialog closes, either through the "关闭" tool or the window
                // itself.
                FmCredBatchDeal.ShowDialog();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// mCredTypeID is left unchanged here, but the reload ignores it because mFilterByType is
        /// false.
        /// </summary>
        public void GetCredList(int acctID, string acctTerm, int startState, int endState)
        {
            try
            {
                ShowCredData(CredenseService.FindCredList(acctID, acctTerm, startState));
                credStartState = startState;
                credEndState = endState;
                mAcctID = acctID;
                mFilterByType = false;
                mAcctTerm = acctTerm;
                FmCredBatchDeal.ShowDialog();
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        void utlManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                // Tools are matched by their literal key strings, and any other key is ignored.
                switch (e.Tool.Key)
                {
                    case "确定":
                        CredBatchDeal(credStartState, credEndState);
                        // After a batch run the grid is reloaded with vouchers still in the start
                        // state, so moved vouchers drop out of view; this reload filters by
                        // voucher type only when the dialog was opened with one.
                        if (mFilterByType)
                            ShowCredData(CredenseService.FindCredList(mAcctID, mAcctTerm, mCredTypeID, credStartState));
                        else
                            ShowCredData(CredenseService.FindCredList(mAcctID, mAcctTerm,credStartState));
                        break;
                    case "全选":
                        SelectOrUndoSelect(true);
                        break;
                    case "全清":
                        SelectOrUndoSelect(false);
                        break;
                    case "关闭":
                        FmCredBatchDeal.Close();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region 初始化表格样式

        /// <summary>
        /// Column 0 is fixed at 40. Columns 1 to 6 share the grid width minus 100 equally, so a
        /// width of 700 gives (700 - 100) / 6 = 100 each. The widths are computed once, from the
        /// width the grid has at construction.
        /// </summary>
        private void InitGridStyle()
        {
            try
            {
                FmCredBatchDeal.grdCred.ActiveSheet.Columns[0].Width = 40f;
                for (int i = 1; i < 7; i++)
                {
                    FmCredBatchDeal.grdCred.ActiveSheet.Columns[i].Width = (FmCredBatchDeal.grdCred.Width - 100) / 6;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region 全选/全清
        /// <summary>
        /// Writes the value into column 0 of every row; GetCredID later reads these values to
        /// choose the vouchers.
        /// </summary>
        private void SelectOrUndoSelect(Boolean select)
        {
            try
            {
                for (int i = 0; i < FmCredBatchDeal.grdCred.ActiveSheet.Rows.Count; i++)
                {
                    FmCredBatchDeal.grdCred.ActiveSheet.Cells[i, 0].Value = select;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 显示单据信息 ShowCredData

        /// <summary>
        /// A null list empties the grid. Otherwise there is one row per voucher, and the row tag
        /// holds the model so that GetCredID can return it.
        /// </summary>
        private void ShowCredData(List<FMCredenseModel> lsCred)
        {
            try
            {
                if (lsCred == null)
                {
                    fmCredBatchDeal.grdCred.ActiveSheet.Rows.Count = 0;
                }
                else
                {
                    fmCredBatchDeal.grdCred.ActiveSheet.Rows.Count = lsCred.Count;
                    for (int i = 0; i < lsCred.Count; i++)
                    {
                       fmCredBatchDeal.grdCred.ActiveSheet.Rows[i].Tag = lsCred[i];
                       fmCredBatchDeal.grdCred.ActiveSheet.Cells[i, 0].Tag = lsCred[i].CREDID;
                       // A reloaded list starts unticked: the row's cells may hold an earlier list's tick.
                       fmCredBatchDeal.grdCred.ActiveSheet.Cells[i, 0].Value = false;
                       fmCredBatchDeal.grdCred.ActiveSheet.Cells[i, 1].Text = lsCred[i].ACCTTERM; 
                       // The type list is fetched again for every row, keyed by the application's
                       // account id rather than the acctID argument. The first type with a
                       // matching id fills column 2. With no match, column 2 keeps whatever text
                       // it held before.
                       List<FMCredTypeModel> typemodel = CredTypeService.Select(ApplicationContext.BusinessParameters.AcctID);
                       if (typemodel != null && typemodel.Count > 0)
                       {
                           for (int j = 0; j < typemodel.Count; j++)
                           {
                               if (typemodel[j].CREDTYPEID == lsCred[i].CREDTYPEID)
                               {
                                   fmCredBatchDeal.grdCred.ActiveSheet.Cells[i, 2].Text = typemodel[j].CREDTYPENAME;
                                   break;
                               }
                           }
                       }
                       fmCredBatchDeal.grdCred.ActiveSheet.Cells[i, 3].Text = Convert.ToString(lsCred[i].CREDNO);
                       fmCredBatchDeal.grdCred.ActiveSheet.Cells[i, 4].Text = Convert.ToString(lsCred[i].APPNUM);
                       fmCredBatchDeal.grdCred.ActiveSheet.Cells[i, 5].Text = lsCred[i].MAKEDATE;
                       // Column 6 shows the maker's name looked up through CAService, while its
                       // tag keeps the maker id.
                       fmCredBatchDeal.grdCred.ActiveSheet.Cells[i, 6].Text = CAService.FindUser(lsCred[i].MAKER).Name;
                       fmCredBatchDeal.grdCred.ActiveSheet.Cells[i, 6].Tag = lsCred[i].MAKER;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region 批处理 CredBatchDeal

        /// <summary>
        /// If nothing is ticked, the method returns without a message, and the caller still reloads
        /// the grid.
        /// </summary>
        private void CredBatchDeal(int startState, int endState)
        {
            try
            {
                List<FMCredenseModel> billList = GetCredID();
                String errorMsg = "";
                if (billList == null || billList.Count == 0)
                {
                    return;
                }
                List<FMCredenseModel> tmpList = new List<FMCredenseModel>();
                for (int i = 0; i < billList.Count;i++ )
                {
                    FMCredenseModel tmp = billList[i];
                    // Each selected model gets the current user as AUDITOR and CHARPER, and the
                    // start state as CREDSTATUS, before it goes to the service.
                    tmp.AUDITOR = ApplicationContext.BusinessParameters.UserID;
                    tmp.CHARPER = ApplicationContext.BusinessParameters.UserID;
                    tmp.CREDSTATUS = startState;
                    tmpList.Add(tmp);
                }
                // On failure the service's message is shown and no operation log is written.
                if (!CredenseService.DealCredList(FMBusinessParas.AcctID, FMBusinessParas, tmpList, credEndState, ref errorMsg))
                {
                    ShowInformationMsg(errorMsg);
                    return;
                }
                CAUserModel opUser = new CAUserModel();
                opUser.UserID = ApplicationContext.BusinessParameters.UserID;
                opUser.Code = ApplicationContext.BusinessParameters.UserCode;
                opUser.Name = ApplicationContext.BusinessParameters.UserName;
                // The log records the menu id, the acting user, the target state and the processed
                // list. The message is shown afterwards even on success, and errorMsg may still be
                // empty then.
                FMOperateLogService.SaveOperateInfo(ApplicationContext.BusinessParameters.AcctID, fmCredBatchDeal.MenuID, opUser, credEndState, tmpList);
                ShowInformationMsg(errorMsg);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the models from the tags of the ticked rows, in grid order. Convert.ToBoolean
        /// turns a null cell value into false, so cells never set count as unticked, and an empty
        /// list means nothing was ticked.
        /// </summary>
        private List<FMCredenseModel> GetCredID()
        {
            try
            {
                List<FMCredenseModel> lsCredenseModel = new List<FMCredenseModel>();
                for (int i = 0; i < fmCredBatchDeal.grdCred.ActiveSheet.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(fmCredBatchDeal.grdCred.ActiveSheet.Cells[i, 0].Value))
                    {
                        lsCredenseModel.Add((FMCredenseModel)fmCredBatchDeal.grdCred.ActiveSheet.Rows[i].Tag);
                    }
                }
                return lsCredenseModel;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}

/*
 * Drives a form that turns own-fund cards into accounting vouchers. On load, InitFormInfo fills
 * two combo boxes: own-fund types and voucher types. Each combo keeps its source list in its Tag,
 * so a selected index maps straight back to a model. Choosing an own-fund type stores it in
 * MFMOwnFundTypeModel and reloads the grid with that type's cards for the login month. Each card
 * gets one row, with a checkbox in column 0 and the card id in the row Tag. Create collects the
 * checked rows, reloads each card by id, passes them with the type, voucher type, date and A4 flag
 * to the card service, and then reloads the grid.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.Account;
using System.Windows.Forms;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.OwnFund.Forms;
using LANDANEX.FM.Model.OwnFund;
using LANDANEX.FM.Model.Credense.CredType;
using LANDANEX.FM.Model.Credense;
using LANDANEX.Framework.ApplicationContext;
using FarPoint.Win.Spread;

namespace LANDANEX.FM.UI.OwnFund.UIC
{
    /// <summary>
    /// btnCreate_Click reads OWNFUNDTYPEID from MFMOwnFundTypeModel, so an own-fund type must have
    /// been selected through the combo before Create is pressed.
    /// </summary>
    class OwnFundMakeCredUIC : OwnFundBase
    {
        private OwnFundMakeCredForm mFMOwnFundMakeCredForm;

        internal OwnFundMakeCredForm MFMOwnFundMakeCredForm
        {
            get { return mFMOwnFundMakeCredForm; }
            set { mFMOwnFundMakeCredForm = value; }
        }

        /// <summary>
        /// Within this class it is assigned only by cmbCredType_SelectedIndexChanged, so it stays
        /// null until an own-fund type has been selected.
        /// </summary>
        private FMOwnFundTypeModel mFMOwnFundTypeModel;
        public FMOwnFundTypeModel MFMOwnFundTypeModel
        {
            get { return mFMOwnFundTypeModel; }
            set { mFMOwnFundTypeModel = value; }
        }

        /// <summary>
        /// The handler named cmbCredType_SelectedIndexChanged is attached to the own-fund type
        /// combo cmdOwnFundType, not to cmbCredType; the voucher type combo has no handler here.
        /// </summary>
        public OwnFundMakeCredUIC(OwnFundMakeCredForm fmfundtypeform)
            : base(fmfundtypeform)
        {
            MFMOwnFundMakeCredForm = fmfundtypeform;
            MFMOwnFundMakeCredForm.cmdOwnFundType.SelectedIndexChanged += new EventHandler(cmbCredType_SelectedIndexChanged);
            MFMOwnFundMakeCredForm.btnReSet.Click += new EventHandler(btnReSet_Click);
            MFMOwnFundMakeCredForm.btnCancel.Click += new EventHandler(btnCancel_Click);
            MFMOwnFundMakeCredForm.btnCreate.Click += new EventHandler(btnCreate_Click);
            MFMOwnFundMakeCredForm.btnSelectAll.Click += new EventHandler(btnSelectAll_Click);
        }



        /// <summary>
        /// Load errors are shown in a dialog owned by the form instead of being rethrown, so the
        /// form still opens with whatever was filled before the failure.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                InitFormInfo();
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(
                    this.MFMOwnFundMakeCredForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// Maps the selected index back to a model through the list that dispOwnFundTypeCom stored
        /// in the combo Tag. This works only because the items were added in the same order as that
        /// list.
        /// </summary>
        private void cmbCredType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (MFMOwnFundMakeCredForm.cmdOwnFundType.Items.Count > 0)
                {
                    List<FMOwnFundTypeModel> listtype = (List<FMOwnFundTypeModel>)MFMOwnFundMakeCredForm.cmdOwnFundType.Tag;
                    int selectedindex = MFMOwnFundMakeCredForm.cmdOwnFundType.SelectedIndex;
                    // SelectedIndex is -1 when nothing is selected, for example right after
                    // Items.Clear; in that case the grid is left as it is.
                    if (selectedindex != -1)
                    {
                        FMOwnFundTypeModel fundtype = listtype[selectedindex];
                        MFMOwnFundTypeModel = fundtype;
                        InitFundVoucherInfo(fundtype);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("显示数据时发成错误！", ex);
            }
        }

        private void InitFundVoucherInfo(FMOwnFundTypeModel fm)
        {
            try
            {
                // The grid is emptied first, so a type with no cards for the period ends with zero
                // rows rather than the previous type's rows.
                MFMOwnFundMakeCredForm.grdFund.ActiveSheet.RowCount = 0;
                // The first 7 characters of the login time ("2020-01-05") are used as the period.
                string logintime = BusinessParameters.UserLoginTime.ToString("yyyy-MM-dd");
                List<FMOwnFundCardModel> list = FMOwnFundCardService.FindOwnFundCardModelByTypeID(BusinessParameters.AcctID, fm.OWNFUNDTYPEID, logintime.Substring(0, 7), false);
                // A null result and an empty result both leave the grid with zero rows.
                if (list != null && list.Count > 0)
                {
                    // RowCount is set before filling so that disCurrentRowData can address row i
                    // directly.
                    MFMOwnFundMakeCredForm.grdFund.ActiveSheet.RowCount = list.Count;
                    for (int i = 0; i < list.Count; i++)
                    {
                        FMOwnFundCardModel m = list[i];
                        disCurrentRowData(i, m, fm);

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Column layout: 0 checkbox (false), 1 account id, 2 type id, 3 card number, 4 maker, 5
        /// type name, 6 and 7 subject names looked up from DSUBJID and CSUBJID, 8 make date.
        /// </summary>
        private void disCurrentRowData(int rowid, FMOwnFundCardModel m, FMOwnFundTypeModel fm)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sv = MFMOwnFundMakeCredForm.grdFund.ActiveSheet;

                // btnCreate_Click casts this Tag to int to fetch the card again, so it must stay
                // the integer FUNDCARDID.
                sv.Rows[rowid].Tag = m.FUNDCARDID;
                sv.Cells[rowid, 0].Value = false;
                sv.Cells[rowid, 1].Value = m.ACCTID.ToString();
                sv.Cells[rowid, 2].Value = m.OWNFUNDTYPEID.ToString();
                sv.Cells[rowid, 3].Value = m.FUNDCARDNO.ToString();
                sv.Cells[rowid, 4].Value = m.MAKEPER.ToString();
                sv.Cells[rowid, 5].Value = fm.OWNFUNDTYPENAME.ToString();

                //显示科目名称
                if (fm.DSUBJID.HasValue)
                {
                    //科目名称
                    sv.Cells[rowid, 6].Value = GetSubjNameByID(fm.DSUBJID.Value);
                }

                // Columns 6 and 7 are left unset when the type has no DSUBJID or CSUBJID.
                if (fm.CSUBJID.HasValue)
                {

                    sv.Cells[rowid, 7].Value = GetSubjNameByID(fm.CSUBJID.Value);
                }

                sv.Cells[rowid, 8].Value = m.MAKEDATE.ToString();

                // The whole row is locked and then only the checkbox cell is unlocked. The user
                // can tick rows but cannot edit the card data.
                sv.Rows[rowid].Locked = true;
                sv.Cells[rowid, 0].Locked = false;
            }
            catch (Exception ex)
            {
                throw new Exception("显示数据时出现异常！", ex);
            }
        }

        /// <summary>
        /// Fund types are loaded first. Setting SelectedIndex to 0 in dispOwnFundTypeCom raises the
        /// selection event, which fills the grid during load.
        /// </summary>
        private void InitFormInfo()
        {
            try
            {
                //下拉框
                List<FMOwnFundTypeModel> lfundtype = FMOwnFundTypeService.FindAllOwnFundTypeModel(this.AcctID);
                dispOwnFundTypeCom(lfundtype);
                List<FMCredTypeModel> lcredtype = CredTypeService.Select(BusinessParameters.AcctID);
                dispCredTypeCom(lcredtype);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// This combo holds the FMCredTypeModel objects themselves, so the displayed text comes
        /// from their ToString unless the form sets a DisplayMember. btnCreate_Click indexes the
        /// Tag list with SelectedIndex.
        /// </summary>
        private void dispCredTypeCom(List<FMCredTypeModel> credtypelist)
        {
            try
            {
                MFMOwnFundMakeCredForm.cmbCredType.Items.Clear();
                MFMOwnFundMakeCredForm.cmbCredType.Tag = credtypelist;
                for (int i = 0; i < credtypelist.Count; i++)
                {
                    MFMOwnFundMakeCredForm.cmbCredType.Items.Add(credtypelist[i]);
                }
                if (credtypelist.Count > 0)
                {
                    MFMOwnFundMakeCredForm.cmbCredType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only the names are added as items, and item i stays aligned with list[i] in the Tag. A
        /// null list throws at Count and the exception is rethrown to InitFormInfo.
        /// </summary>
        private void dispOwnFundTypeCom(List<FMOwnFundTypeModel> list)
        {
            try
            {
                MFMOwnFundMakeCredForm.cmdOwnFundType.Items.Clear();
                MFMOwnFundMakeCredForm.cmdOwnFundType.Tag = list;
                for (int i = 0; i < list.Count; i++)
                {
                    FMOwnFundTypeModel fm = (FMOwnFundTypeModel)list[i];
                    MFMOwnFundMakeCredForm.cmdOwnFundType.Items.Add(fm.OWNFUNDTYPENAME);
                }
                if (list.Count > 0)
                {
                    MFMOwnFundMakeCredForm.cmdOwnFundType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns silently when the grid is empty, and with a message when no voucher types exist.
        /// If no row is checked, an empty list is still passed to MakeCredense. The service's
        /// message is shown when MakeCredense returns false; in both outcomes the grid is then
        /// reloaded for the current type.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            string message = "";
            try
            {
                if (MFMOwnFundMakeCredForm.grdFund.ActiveSheet.RowCount == 0)
                {
                    return;
                }
                if (MFMOwnFundMakeCredForm.cmbCredType.Items.Count == 0)
                {
                    ShowErrorMsg("没有凭证类别无法制证！");
                    return;
                }
                List<FMCredTypeModel> listcredtype = (List<FMCredTypeModel>)MFMOwnFundMakeCredForm.cmbCredType.Tag;
                int selectindex = MFMOwnFundMakeCredForm.cmbCredType.SelectedIndex;
                FMCredTypeModel modeltype = listcredtype[selectindex];

                List<FMOwnFundCardModel> list = new List<FMOwnFundCardModel>();
                for (int i = 0; i < MFMOwnFundMakeCredForm.grdFund.ActiveSheet.RowCount; i++)
                {
                    // The row Tag is the FUNDCARDID written by disCurrentRowData. Checked cards
                    // are fetched again from the service rather than rebuilt from the grid cells.
                    int key = (int)MFMOwnFundMakeCredForm.grdFund.ActiveSheet.Rows[i].Tag;
                    if ((bool)MFMOwnFundMakeCredForm.grdFund.ActiveSheet.Cells[i, 0].Value)
                    {
                        FMOwnFundCardModel m = FMOwnFundCardService.FindOwnFundCardModel(key);
                        list.Add(m);
                    }
                }
                // The date is passed as DateTime's default ToString text, which follows the
                // current culture.
                string businessdate = this.MFMOwnFundMakeCredForm.dtDate.Value.ToString();
                bool copya4 = MFMOwnFundMakeCredForm.chkToA4.Checked;
                if (listcredtype.Count > 0)
                {
                    if (FMOwnFundCardService.MakeCredense(FMBusinessParas, list, MFMOwnFundTypeModel.OWNFUNDTYPEID, modeltype.CREDTYPEID, businessdate, copya4, ref message) == false)
                    {
                        this.ShowInformationMsg(message);
                    }
                    else
                    {
                        ShowInformationMsg("制证成功！");
                    }
                    // Reuses the selection handler with null EventArgs to reload the cards for the
                    // current type.
                    cmbCredType_SelectedIndexChanged(this.MFMOwnFundMakeCredForm, null);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("制证时出现异常！", ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.MFMOwnFundMakeCredForm.Close();
        }

        /// <summary>
        /// Clears only the checkbox column; row locking is unchanged.
        /// </summary>
        private void btnReSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (MFMOwnFundMakeCredForm.grdFund.ActiveSheet.RowCount > 0)
                {
                    for (int i = 0; i < MFMOwnFundMakeCredForm.grdFund.ActiveSheet.RowCount; i++)
                    {
                        MFMOwnFundMakeCredForm.grdFund.ActiveSheet.Cells[i, 0].Value = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("全清操作时出现异常！", ex);
            }
        }
        /// <summary>
        /// Ticks column 0 in every row, so the next Create includes every listed card.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (MFMOwnFundMakeCredForm.grdFund.ActiveSheet.RowCount > 0)
                {
                    for (int i = 0; i < MFMOwnFundMakeCredForm.grdFund.ActiveSheet.RowCount; i++)
                    {
                        MFMOwnFundMakeCredForm.grdFund.ActiveSheet.Cells[i, 0].Value = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("全选操作时出现异常！", ex);
            }
        }

        #region for spread


        /// <summary>
        /// Returns early when there is no range or the range row is -1; nothing else is done with
        /// the selection.
        /// </summary>
        private void fpBankSubject_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {
                if (e.Range == null || e.Range.Row == -1)
                {
                    return;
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

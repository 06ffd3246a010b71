/*
 * Drives the own-fund card window. On load it fills the type combo with the current account's fund
 * types whose DCTYPE text matches the form's Para2; picking a type loads that type's cards and
 * shows one at a time. Toolbar clicks are routed by item text to the new, import, modify, cancel,
 * save, delete, refresh, print, voucher, navigation, log and close handlers. The state they share
 * is the selected type, the loaded card list and mOnShowIndex, which callers may set out of range
 * and which SetFistAndEndButtonState clamps before DisFundCardData reads it. EditState moves
 * between View, Add and Modify, and SetTextBoxAndButtonState is called after each change so the
 * toolbar, grid and combo follow it. Detail rows are read and written through the
 * OwnFundVoucherUIC built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LANDANEX.FM.Model.OwnFund;
using LANDANEX.FM.UI.OwnFund.Forms;
using LANDANEX.FM.UI.BasicUIC;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.OwnFund.UIC
{
    class OwnFundCardUIC : OwnFundBase
    {
        /// <summary>
        /// Position in mOnShowFundCardList of the card on screen. The loaders and the navigation
        /// cases may leave it at -1 or at Count as "first" or "last" markers; in View state
        /// SetFistAndEndButtonState turns these into 0 and Count-1 before the list is read.
        /// </summary>
        int mOnShowIndex;

        /// <summary>
        /// Cards of the selected type as last returned by the service. The list is replaced on
        /// every type change, refresh, save and delete, and it is null when the service returns
        /// null.
        /// </summary>
        List<FMOwnFundCardModel> mOnShowFundCardList;

        /// <summary>
        /// Type chosen in the combo. GetOwnFundCartModel copies its id, direction and account id
        /// into the card being saved, and several toolbar handlers return early while it is null.
        /// </summary>
        FMOwnFundTypeModel mFMOwnfundtype;

        internal FMOwnFundTypeModel MFMownFundType
        {
            get { return mFMOwnfundtype; }
            set { mFMOwnfundtype = value; }
        }

        OwnFundVoucherForm mFMOwnFundVoucherForm;

        internal OwnFundVoucherForm MFMOwnFundVoucherForm
        {
            get { return mFMOwnFundVoucherForm; }
            set { mFMOwnFundVoucherForm = value; }
        }


        /// <summary>
        /// Helper built on the same form that owns the item grid; this class hands it column setup,
        /// showing, adding, importing and reading of detail rows.
        /// </summary>
        OwnFundVoucherUIC fmOwnFundCardItemUIC;

        internal OwnFundVoucherUIC MFMOwnFundCardItemUIC
        {
            get { return fmOwnFundCardItemUIC; }
            set { fmOwnFundCardItemUIC = value; }
        }


        /// <summary>
        /// The handlers are attached here, so the instance reacts to the form's closing, toolbar
        /// clicks and combo changes. The item helper is created last, on the same form.
        /// </summary>
        public OwnFundCardUIC(OwnFundVoucherForm fmfundvoucherform)
            :
            base(fmfundvoucherform)
        {
            MFMOwnFundVoucherForm = fmfundvoucherform;
            this.MFMOwnFundVoucherForm.FormClosing += new FormClosingEventHandler(MFMOwnFundVoucherForm_FormClosing);
            this.MFMOwnFundVoucherForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
            this.MFMOwnFundVoucherForm.cmbCredType.SelectedIndexChanged += new EventHandler(cmbCredType_SelectedIndexChanged);
            MFMOwnFundCardItemUIC = new OwnFundVoucherUIC(fmfundvoucherform);
        }
        #region 窗体相关
        /// <summary>
        /// The window and label titles come from Para1. View state is set and applied before
        /// InitFundTypeList, because the combo selection that call triggers loads cards, and the
        /// index clamp in DisFundCardData only runs in View state.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                this.MFMOwnFundVoucherForm.Text = MFMOwnFundVoucherForm.Para1;
                this.MFMOwnFundVoucherForm.lblTitle.Text = this.MFMOwnFundVoucherForm.Para1;
                EditState = EditStates.View;
                SetTextBoxAndButtonState();
                InitFundTypeList();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "窗体加载出现异常！");
            }
        }

        void InitFundTypeList()
        {
            try
            {
                // These are the types for the current account. The loop then drops each type whose
                // DCTYPE text differs from Para2, walking from the end so RemoveAt does not shift
                // items still to be visited. Example: with DCTYPE values 1, 2, 1 and Para2 "1",
                // index 1 is removed and two types remain.
                List<FMOwnFundTypeModel> fmfundtypeModellist = FMOwnFundTypeService.FindAllOwnFundTypeModel(AcctID);
                if (fmfundtypeModellist != null && fmfundtypeModellist.Count > 0)
                {
                    for (int i = fmfundtypeModellist.Count - 1; i >= 0; i--)
                    {
                        if (fmfundtypeModellist[i].DCTYPE.ToString() != this.MFMOwnFundVoucherForm.Para2)
                        {
                            fmfundtypeModellist.RemoveAt(i);
                        }
                    }
                }
                DisFundTypeToCom(fmfundtypeModellist);

                // Setting SelectedIndex raises cmbCredType_SelectedIndexChanged, which loads and
                // shows the cards of the first remaining type; with no types the combo stays empty
                // and no cards are loaded.
                if (MFMOwnFundVoucherForm.cmbCredType.Items.Count > 0)
                {
                    MFMOwnFundVoucherForm.cmbCredType.SelectedIndex = 0;
                }
                EditState = EditStates.View;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        void DisFundTypeToCom(List<FMOwnFundTypeModel> list)
        {
            try
            {
                MFMOwnFundVoucherForm.cmbCredType.Items.Clear();
                // The list is kept in Tag in the same order as the names added below, so a combo
                // index is also an index into this list; the change handler depends on that.
                MFMOwnFundVoucherForm.cmbCredType.Tag = list;
                for (int i = 0; i < list.Count; i++)
                {
                    FMOwnFundTypeModel credTypeModel = list[i];
                    MFMOwnFundVoucherForm.cmbCredType.Items.Add(credTypeModel.OWNFUNDTYPENAME);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 数据显示
        void cmbCredType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (MFMOwnFundVoucherForm.cmbCredType.Items.Count > 0)
                {
                    // The selected index maps straight into the Tag list filled by
                    // DisFundTypeToCom; -1, meaning no selection, is skipped.
                    List<FMOwnFundTypeModel> creditionTypeList = MFMOwnFundVoucherForm.cmbCredType.Tag as List<FMOwnFundTypeModel>;
                    int index = MFMOwnFundVoucherForm.cmbCredType.SelectedIndex;
                    if (index != -1)
                    {
                        FMOwnFundTypeModel fm = creditionTypeList[index];
                        this.MFMownFundType = fm;
                        InitFundCardInfo(fm);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("显示数据时发成错误！", ex);
            }
        }

        /// <summary>
        /// Reloads the cards of type fm and aims at the last one. With two or more cards the index
        /// becomes Count, which the clamp turns into Count-1; with one card, -1 becomes 0; with
        /// none, the display is cleared. Example: with 5 cards the index is set to 5 and clamped to
        /// 4.
        /// </summary>
        void InitFundCardInfo(FMOwnFundTypeModel fm)
        {
            try
            {
                // The grid columns are set up for this type before any card is shown in them.
                MFMOwnFundCardItemUIC.SetFundTypeSheetColmn(fm);
                List<FMOwnFundCardModel> fundcardModelList = FMOwnFundCardService.FindOwnFundCardModelByTypeID(fm.OWNFUNDTYPEID);
                mOnShowFundCardList = fundcardModelList;
                mOnShowIndex = -1;
                if (mOnShowFundCardList != null && mOnShowFundCardList.Count > 1)
                {
                    mOnShowIndex = mOnShowFundCardList.Count; 
                }
                DisFundCardData(mOnShowIndex);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("显示数据时出现异常！", ex);
            }
        }

        /// <summary>
        /// Used after saving: it reloads the type's cards and shows the one whose FUNDCARDID equals
        /// fm's. When none matches, the index keeps the marker set just above, which the clamp
        /// turns into the last card.
        /// </summary>
        void InitFundCardInfo(FMOwnFundTypeModel fMOwnFundTypeModel,FMOwnFundCardModel fm)
        {
            try
            {
                MFMOwnFundCardItemUIC.SetFundTypeSheetColmn(fMOwnFundTypeModel);
                List<FMOwnFundCardModel> fundcardModelList = FMOwnFundCardService.FindOwnFundCardModelByTypeID(fMOwnFundTypeModel.OWNFUNDTYPEID);
                mOnShowFundCardList = fundcardModelList;
                mOnShowIndex = -1;
                if (mOnShowFundCardList != null && mOnShowFundCardList.Count > 1)
                {
                    mOnShowIndex = mOnShowFundCardList.Count;
                }
                for (int i = 0; i < fundcardModelList.Count; i++)
                {
                    if (fundcardModelList[i].FUNDCARDID == fm.FUNDCARDID)
                    {
                        mOnShowIndex = i;
                        break;
                    }
                }
                DisFundCardData(mOnShowIndex);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("显示数据时出现异常！", ex);
            }
        }


        /// <summary>
        /// Used after deleting: it reloads the cards and keeps position p, letting the clamp pull
        /// it back when the list has become shorter. Example: deleting the third of three cards
        /// leaves index 2 with two cards, so index 1 is shown.
        /// </summary>
        private void InitFundCardInfo(FMOwnFundTypeModel fMOwnFundTypeModel, int p)
        {
            try
            {
                MFMOwnFundCardItemUIC.SetFundTypeSheetColmn(fMOwnFundTypeModel);
                List<FMOwnFundCardModel> fundcardModelList = FMOwnFundCardService.FindOwnFundCardModelByTypeID(fMOwnFundTypeModel.OWNFUNDTYPEID);
                mOnShowFundCardList = fundcardModelList;
                mOnShowIndex = p;
                DisFundCardData(mOnShowIndex);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("显示数据时出现异常！", ex);
            }
        }

        /// <summary>
        /// The clamp runs first, and then the argument is overwritten with mOnShowIndex, so the
        /// field, not ModelIndex, decides which card is shown. Outside View state no clamp is
        /// applied, so the field must already be within range there.
        /// </summary>
        void DisFundCardData(int ModelIndex)
        {
            try
            {
                SetFistAndEndButtonState();
                ModelIndex = mOnShowIndex;
                List<FMOwnFundCardModel> fundcardModelList = mOnShowFundCardList;
                if (fundcardModelList != null && fundcardModelList.Count > 0)
                {
                    FMOwnFundCardModel card = fundcardModelList[ModelIndex];
                    // The card is fetched again by id so the screen shows its stored data. A null
                    // result means the card was removed after the list was loaded; the display is
                    // then cleared and a notice is shown.
                    card = FMOwnFundCardService.FindOwnFundCardModel(card.FUNDCARDID);
                    if (card == null)
                    {
                        MFMOwnFundVoucherForm.lbFundCardNo.Text = "";
                        MFMOwnFundCardItemUIC.DisFundCardItemData(null);
                        ShowInformationMsg("该数据已经删除！请刷新后再试!");
                    }
                    else
                    {
                        MFMOwnFundVoucherForm.lbFundCardNo.Text = card.FUNDCARDNO;
                        MFMOwnFundCardItemUIC.DisFundCardItemData(card);
                    }
                }
                else
                {
                    // A null or empty list clears the card number and the item grid.
                    MFMOwnFundVoucherForm.lbFundCardNo.Text = "";
                    MFMOwnFundCardItemUIC.DisFundCardItemData(null);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("显示数据时出现异常！", ex);
            }
        }



        #endregion

        #region 工具栏
        /// <summary>
        /// Grid edit mode is ended first, so a cell still being edited is finished before any
        /// action reads the grid. Items are matched by their Text, so changing a caption changes
        /// which handler, if any, runs.
        /// </summary>
        void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            MFMOwnFundVoucherForm.grdCred.EditMode = false;
            switch (e.ClickedItem.Text)
            {
                case "新建":
                    AddFunCardInfo();
                    break;
                case "导入":
                    ImportFunCardInfo();
                    break;
                case "制证":
                    MakeCredense();
                    break;
                case "修改":
                    UpdateFunCardInfo();
                    break;
                case "取消":
                    ResetFunCardInfo();
                    break;
                case "保存":
                    SaveFunCardInfo();
                    break;
                case "删除":
                    DeleteFunCardInfo();
                    break;
                case "刷新":
                    RefreshFunCardInfo();
                    break;
                case "打印":
                    PreviewFunCardInfo();
                    break;
                // The four navigation cases act only in View state. They only move mOnShowIndex
                // and leave the bounds to the clamp in DisFundCardData, so "previous" at index 0
                // gives -1, which is shown as 0.
                case "首张":
                    if (EditState == EditStates.View)
                    {
                        this.mOnShowIndex = 0;
                        DisFundCardData(mOnShowIndex);
                    }

                    break;
                case "前张":
                    if (EditState == EditStates.View)
                    {
                        this.mOnShowIndex--;
                        DisFundCardData(mOnShowIndex);
                    }
                    break;
                case "后张":
                    if (EditState == EditStates.View)
                    {
                        this.mOnShowIndex++;
                        DisFundCardData(mOnShowIndex);
                    }
                    break;
                case "末张":
                    if (EditState == EditStates.View)
                    {
                        // "Last" sets the index to Count, which the clamp turns into Count-1. A
                        // null list uses 0, and DisFundCardData then clears the display.
                        if (this.mOnShowFundCardList == null)
                        {
                            mOnShowIndex = 0;
                        }
                        else
                        {
                            mOnShowIndex = this.mOnShowFundCardList.Count;
                        }
                        DisFundCardData(mOnShowIndex);
                    }
                    break;
                case "日志":
                    ShowOperateLogInfo();
                    break;
                case "关闭":
                    this.MFMOwnFundVoucherForm.Close();
                    break;
            }
        }
        /// <summary>
        /// Starts the same way as a new card: View state only, at least one type, "*" as the number
        /// and fresh detail rows. The state switch and control refresh come before
        /// ImportFundCardItem, so the import runs against a grid already in Add mode.
        /// </summary>
        void ImportFunCardInfo()
        {
            try
            {
                if (EditState != EditStates.View)
                {
                    return;
                }
                if (this.MFMOwnFundVoucherForm.cmbCredType.Items.Count == 0)
                {
                    ShowInformationMsg("请先设置往来资金类别!");
                    return;
                }
                //填写新增单据编号
                MFMOwnFundVoucherForm.lbFundCardNo.Text = "*";

                //增加明细
                MFMOwnFundCardItemUIC.AddFundCardItem();

                EditState = EditStates.Add;
                SetTextBoxAndButtonState();
                MFMOwnFundCardItemUIC.ImportFundCardItem();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "增加单据时出现异常！");
            }
        }

        /// <summary>
        /// Works only from View state and only with a type in the combo. "*" marks a card number
        /// that is not yet saved; the card itself is built from the grid by GetOwnFundCartModel
        /// when it is saved.
        /// </summary>
        void AddFunCardInfo()
        {
            try
            {
                if (EditState != EditStates.View)
                {
                    return;
                }
                if (this.MFMOwnFundVoucherForm.cmbCredType.Items.Count == 0)
                {
                    ShowInformationMsg("请先设置往来资金类别!");
                    return;
                }
                //填写新增单据编号
                MFMOwnFundVoucherForm.lbFundCardNo.Text = "*";

                //增加明细
                MFMOwnFundCardItemUIC.AddFundCardItem();

                EditState = EditStates.Add;
                SetTextBoxAndButtonState();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "增加单据时出现异常！");
            }
        }
        /// <summary>
        /// Returns true only after a successful delete. It returns false when there is no data,
        /// when the card is locked, on a No or Cancel answer, or on an error.
        /// </summary>
        bool DeleteFunCardInfo()
        {
            string msg = "";
            try
            {
                if (MFMownFundType == null || this.mOnShowFundCardList == null || this.mOnShowFundCardList.Count == 0)
                {
                    return false;
                }
                // Reads the card at mOnShowIndex, which the last display in View state has clamped
                // into range.
                FMOwnFundCardModel fmmodel = mOnShowFundCardList[mOnShowIndex];
                // CheckFundCardCanEdit acts as a lock: when it returns false, a notice is shown
                // and nothing is deleted.
                if (FMOwnFundCardService.CheckFundCardCanEdit(AcctID,fmmodel.OWNFUNDTYPEID,fmmodel.FUNDCARDID,ref msg) == false)
                {
                    ShowInformationMsg("单据已经制证不能修改或是删除！");
                    return false;
                }
                if (this.mOnShowFundCardList.Count > 0)
                {
                    string tipStr = "";
                    //删除
                    tipStr = "";
                    tipStr = "确实要删除信息吗？";

                    if (ShowQuestionMsg(tipStr, MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Called in View state, GetOwnFundCartModel returns the displayed list
                        // item. Only its FUNDCARDID is used here, and any error text it sets is
                        // dropped by the reset below.
                        FMOwnFundCardModel ModelItem = GetOwnFundCartModel(ref msg);

                        //执行方法
                        msg = "";
                        int fundcardid = ModelItem.FUNDCARDID;
                        // A false result turns the service message into an exception, which the
                        // catch below reports.
                        bool bol = FMOwnFundCardService.DeleteFMOwnFundCard(fundcardid, ref msg);
                        if (bol == false)
                        {
                            throw new Exception(msg);
                        }
                        // Reloads at the same position; if the deleted card was the last one, the
                        // clamp moves the view to the new last card.
                        InitFundCardInfo(MFMownFundType, mOnShowIndex);
                        ShowInformationMsg("数据删除成功！");
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "删除数据时出现异常！");
                return false;
            }
        }
        /// <summary>
        /// Does nothing in View state. Otherwise it returns to View before redisplaying: the clamp
        /// only runs in View state, and the redisplay puts the stored card back over the edited
        /// grid.
        /// </summary>
        void ResetFunCardInfo()
        {
            try
            {
                if (EditState == EditStates.View)
                {
                    return;
                }
                EditState = EditStates.View;
                SetTextBoxAndButtonState();
                DisFundCardData(mOnShowIndex);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "取消时出现异常！");
            }
        }
        /// <summary>
        /// Works only from View state with a card shown, and only when CheckFundCardCanEdit allows
        /// it. The item helper is switched to editing before the state becomes Modify.
        /// </summary>
        void UpdateFunCardInfo()
        {
            string msg = "";
            try
            {
                if (EditState != EditStates.View)
                {
                    return;
                }
                if (MFMownFundType == null || this.mOnShowFundCardList == null || this.mOnShowFundCardList.Count == 0)
                {
                    return;
                }
                FMOwnFundCardModel fmmodel = mOnShowFundCardList[mOnShowIndex];
                if (FMOwnFundCardService.CheckFundCardCanEdit(AcctID, fmmodel.OWNFUNDTYPEID, fmmodel.FUNDCARDID, ref msg) == false)
                {
                    ShowInformationMsg("单据已经制证不能修改或是删除！");
                    return;
                }

                MFMOwnFundCardItemUIC.UpdateFunCardItem();
                EditState = EditStates.Modify;
                SetTextBoxAndButtonState();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMOwnFundVoucherForm, ex, "修改时出现异常！");
            }
        }
        /// <summary>
        /// Returns true in View state without doing anything. In Add or Modify it builds the card,
        /// stops on any error text, calls the create or update service, and on success returns to
        /// View and reloads so the saved card is shown. CloseForm uses the result to decide whether
        /// the window may close.
        /// </summary>
        bool SaveFunCardInfo()
        {
            string msg = "";
            try
            {
                if (EditState == EditStates.View)
                {
                    return true;
                }
                //获取数据
                FMOwnFundCardModel ModelItem = GetOwnFundCartModel(ref msg);
                // Any message set by GetOwnFundCartModel, whether from the item helper or from the
                // no-items check, stops the save before the service is called.
                if (msg != "")
                {
                    ShowExclamationMsg(msg);
                    return false;
                }
                bool bol = false;

                if (EditState == EditStates.Add)
                {
                    bol = FMOwnFundCardService.CreateFMOwnFundCard(FMBusinessParas, ModelItem, ref msg);
                }
                else if (EditState == EditStates.Modify)
                {
                    bol = FMOwnFundCardService.UpdateFMOwnFundCard(FMBusinessParas, ModelItem, ref msg);
                }
                else
                {
                    bol = true;
                }

                if (bol == true)
                {
                    EditState = EditStates.View;
                    SetTextBoxAndButtonState();
                    // The reload looks the saved card up by FUNDCARDID so the view stays on it.
                    this.InitFundCardInfo(MFMownFundType, ModelItem);
                    ShowInformationMsg("数据保存成功！");
                }
                else
                {
                    ShowErrorMsg(msg);
                }
                return bol;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "保存数据时出现异常！");
                return false;
            }
        }

        /// <summary>
        /// In Add state a new model is built with id 0, number "0", the login time and the user id.
        /// Otherwise the displayed list item itself is reused and its fields are overwritten. The
        /// type id, direction and account come from the selected type, which cannot change during
        /// editing because the combo is disabled then. errMsg may be set by the item helper and is
        /// overwritten when no items come back.
        /// </summary>
        FMOwnFundCardModel GetOwnFundCartModel(ref string errMsg)
        {
            FMOwnFundCardModel ModelItem = null;
            if (EditState == EditStates.Add)
            {
                ModelItem = new FMOwnFundCardModel();
                ModelItem.FUNDCARDID = 0;
                ModelItem.FUNDCARDNO = "0";
                ModelItem.MAKEDATE = BusinessParameters.UserLoginTime.ToString();
                ModelItem.MAKEPER = BusinessParameters.UserID.ToString();
            }
            else
            {
                ModelItem = mOnShowFundCardList[mOnShowIndex];
            }

            //往来融资类别
            ModelItem.OWNFUNDTYPEID = MFMownFundType.OWNFUNDTYPEID;
            //借贷方向
            ModelItem.DCTYPE = MFMownFundType.DCTYPE;
            ///账套ID
            ModelItem.ACCTID = MFMownFundType.ACCTID;
            List<FMOwnFundCardItemModel> fundcarditemmodelist = MFMOwnFundCardItemUIC.GetFundCardItemModelList(ref errMsg);
            ModelItem.OwnFundItemList = fundcarditemmodelist;
            if (ModelItem.OwnFundItemList == null || ModelItem.OwnFundItemList.Count == 0)
            {
                errMsg = "没有明细数据！";
            }
            return ModelItem;
        }



        void MakeCredense()
        {
            try
            {
                // A selected type is needed. The voucher dialog is then opened modally with this
                // form's MenuID and Para4 set to a UIC type name; the dialog result changes
                // nothing here.
                if (MFMownFundType == null)
                {
                    return;
                }
                Forms.OwnFundMakeCredForm fmmakecredeform = new LANDANEX.FM.UI.OwnFund.Forms.OwnFundMakeCredForm();
                fmmakecredeform.MenuID = MFMOwnFundVoucherForm.MenuID;
                fmmakecredeform.Para4 = "LANDANEX.FM.UI.OwnFund.UIC.OwnFundMakeCredUIC";
                if (fmmakecredeform.ShowDialog() == DialogResult.OK)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "制证时出现异常！");
            }
        }

        /// <summary>
        /// 打印单据
        /// </summary>
        void PreviewFunCardInfo()
        {
            try
            {
                string FIRSTNO = "0";
                string ENDNO = "0";
                if (MFMownFundType == null || mOnShowFundCardList == null || mOnShowFundCardList.Count <= 0)
                {
                    ShowInformationMsg("没有数据可以供打印！");
                    return;
                }
                // The helper fills in the first and last card numbers, and only their last four
                // characters are parsed into FromNo and ToNo. Example: "AB0012" gives 12. A number
                // of four characters or fewer leaves the value at 0. A parse error is swallowed;
                // if it happens on FIRSTNO, the ENDNO step is skipped too, so ToNo stays 0.
                MFMOwnFundCardItemUIC.GetFromAndToNo(ref FIRSTNO, ref ENDNO);
                OwnFundPrintForm fmprint = new OwnFundPrintForm();
                fmprint.CurOwnFundTypeModel = MFMownFundType;
                // The print form gets the displayed card; mOnShowIndex was clamped by the last
                // display in View state.
                FMOwnFundCardModel fmcard = mOnShowFundCardList[mOnShowIndex];
                fmprint.CurOwnFundCardModel = fmcard;
                fmprint.FromNo = 0;
                fmprint.ToNo = 0;

                try
                {
                    if (FIRSTNO.Length > 4)
                    {
                        fmprint.FromNo = Convert.ToInt32(FIRSTNO.Substring(FIRSTNO.Length - 4));
                    }
                    if (ENDNO.Length > 4)
                    {
                        fmprint.ToNo = Convert.ToInt32(ENDNO.Substring(ENDNO.Length - 4));
                    }
                }
                catch (Exception)
                {
                }
                if (fmprint.ShowDialog(MFMOwnFundVoucherForm) != DialogResult.OK)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMOwnFundVoucherForm, ex, "打印出现异常！");
            }
        }


        void RefreshFunCardInfo()
        {
            try
            {
                // Control states are applied again for the current EditState, without changing it;
                // the reload then lands on the last card of the selected type.
                this.SetTextBoxAndButtonState();
                if (MFMownFundType == null)
                {
                    return;
                }
                InitFundCardInfo(MFMownFundType);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("刷新时出现异常！", ex);
            }
        }



        #endregion

        #region 窗体和控制状态
        protected override bool CloseForm()
        {
            try
            {
                // While editing, the user is asked whether to save: Cancel keeps the window open,
                // Yes closes only if SaveFunCardInfo succeeds, and No closes and drops the edits.
                // In View state closing is always allowed; an exception keeps the window open.
                if (EditState != EditStates.View)
                {
                    DialogResult dlgResult = ShowQuestionMsg("当前数据尚未保存，是否保存？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
                    if (dlgResult == DialogResult.Cancel)
                    {
                        return false;
                    }
                    else if (dlgResult == DialogResult.Yes)
                    {
                        if (this.SaveFunCardInfo() == false)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "关闭窗口出现异常！");
                return false;
            }
        }
        void SetFistAndEndButtonState()
        {
            // In View state with cards, clamps mOnShowIndex into 0..Count-1. First and previous
            // are enabled only away from the start, and next and last only away from the end;
            // otherwise all four are disabled. Example: with 3 cards and index 3, the index
            // becomes 2 and next and last are turned off. A single card at index 0 takes the
            // index-0 branch, so next and last stay enabled and the clamp pulls their moves back.
            if (EditState == EditStates.View 
                && this.mOnShowFundCardList != null 
                && this.mOnShowFundCardList.Count>0)
            {
                if (this.mOnShowIndex < 0)
                {
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["首张"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["前张"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["后张"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["末张"].Enabled = true;
                    this.mOnShowIndex = 0;
                }
                else if (this.mOnShowIndex > this.mOnShowFundCardList.Count - 1)
                {
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["首张"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["前张"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["后张"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["末张"].Enabled = false;
                    this.mOnShowIndex = this.mOnShowFundCardList.Count - 1;
                }
                else
                {
                    if (this.mOnShowIndex == 0)
                    {
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["首张"].Enabled = false;
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["前张"].Enabled = false;
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["后张"].Enabled = true;
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["末张"].Enabled = true;
                    }
                    else if (this.mOnShowIndex == this.mOnShowFundCardList.Count - 1)
                    {
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["首张"].Enabled = true;
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["前张"].Enabled = true;
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["后张"].Enabled = false;
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["末张"].Enabled = false;
                    }
                    else
                    {
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["首张"].Enabled = true;
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["前张"].Enabled = true;
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["后张"].Enabled = true;
                        this.MFMOwnFundVoucherForm.tsToolStrip.Items["末张"].Enabled = true;
                    }
                }

            }
            else
            {
                this.MFMOwnFundVoucherForm.tsToolStrip.Items["首张"].Enabled = false;
                this.MFMOwnFundVoucherForm.tsToolStrip.Items["前张"].Enabled = false;
                this.MFMOwnFundVoucherForm.tsToolStrip.Items["后张"].Enabled = false;
                this.MFMOwnFundVoucherForm.tsToolStrip.Items["末张"].Enabled = false;
            }
        }
        void SetTextBoxAndButtonState()
        {
            // Add and Modify set the same states: record actions, voucher, print and import off;
            // row add and row delete on; the grid in row mode and the type combo locked. View
            // reverses these and puts the grid in single-select. Items are looked up here by their
            // Name key, unlike the Text-based routing in tsToolStrip_ItemClicked.
            switch (EditState)
            {
                case EditStates.Add:
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["新建"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["修改"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["删除"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["导出"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["刷新"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["制证"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["打印"].Enabled = false;

                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["增行"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["删行"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["导入"].Enabled = false;
                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
                    this.MFMOwnFundVoucherForm.cmbCredType.Enabled = false;
                    break;
                case EditStates.Modify:
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["新建"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["修改"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["删除"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["导出"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["刷新"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["制证"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["打印"].Enabled = false;

                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["增行"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["删行"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["导入"].Enabled = false;

                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
                    this.MFMOwnFundVoucherForm.cmbCredType.Enabled = false;
                    break;
                case EditStates.View:
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["新建"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["修改"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["删除"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["导出"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["刷新"].Enabled = true;

                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["制证"].Enabled = true;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["打印"].Enabled = true;

                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["增行"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["删行"].Enabled = false;
                    this.MFMOwnFundVoucherForm.tsToolStrip.Items["导入"].Enabled = true;

                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                    this.MFMOwnFundVoucherForm.cmbCredType.Enabled = true;
                    break;
            }


        }
        #endregion

        #region 事件处理
        protected void MFMOwnFundVoucherForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled whenever CloseForm returns false, so a Cancel answer, a failed
            // save or an exception during the check keeps the window open.
            if (this.CloseForm())
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }
        #endregion


    }
}

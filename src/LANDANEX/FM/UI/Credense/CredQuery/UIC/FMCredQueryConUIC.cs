/*
 * Runs a voucher query dialog. It fills three linked condition pickers: voucher header fields,
 * voucher line fields, and the auxiliary elements of a chosen subject. The user collects the
 * chosen conditions into a list joined by AND or OR, and the list is turned into a condition
 * string for the query service. The constructor attaches the toolbar and combo handlers before it
 * loads the pickers, so the SelectedIndex = 0 assignment at the end of each fill method runs a
 * change handler that sets up the compare and value controls. Choosing a subject in the line
 * picker raises ElementSelected, which rebuilds the element picker for that subject. A successful
 * query stores the result table and the in-use element list on M_Data and M_EltList, then closes
 * the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.CredQuery.Forms;
using LANDANEX.FM.BLL.Credense.CredQuery;
using LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC;
using LANDANEX.FM.Model.Credense.CredType;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.BasicForm;
using System.Text;
using LANDANEX.Framework;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.Credense;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.CredQuery.UIC
{
    /// <summary>
    /// 凭证查询器
    /// </summary>
    class FMCredQueryConUIC : FMCredBaseUIC
    {
        /// <summary>
        /// Result table of the last successful query. It is set just before the form closes with OK
        /// and stays null if no query has run.
        /// </summary>
        DataTable m_Data;

        List<FMElementModel> m_eltlist = null;//启用的辅助核算项列表(排除了暂不使用的辅助核算项）

        /// <summary>
        /// 凭证查询服务
        /// </summary>
        IFMCredQueryService mCredQueryService;

        /// <summary>
        /// 凭证查询窗口
        /// </summary>
        FMCredQueryConForm mFMCredQueryConForm;

        /// <summary>
        /// 凭证查询窗口
        /// </summary>
        internal FMCredQueryConForm FMCredQueryConForm
        {
            get { return this.mFMCredQueryConForm; }
        }

        /// <summary>
        /// Assigned in the constructor from FMBOFactory. Query calls FindData through this
        /// property, so a service set here before querying is the one used.
        /// </summary>
        internal IFMCredQueryService CredQueryService
        {
            get { return this.mCredQueryService; }
            set { this.mCredQueryService = value; }
        }

        public DataTable M_Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }

        /// <summary>
        /// Filled by Query with the current account's elements whose ISUSED is not 0. It is the
        /// same list that is passed to FindData.
        /// </summary>
        public List<FMElementModel> M_EltList
        {
            get { return m_eltlist; }
            set { m_eltlist = value; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bussnessForm">凭证查询窗口</param>
        public FMCredQueryConUIC(FMCredQueryConForm bussnessForm)
            : base(bussnessForm)
        {

            this.mFMCredQueryConForm = bussnessForm;
            this.mCredQueryService = FMBOFactory.GetFMCredQueryService();

            // Toolbar actions are dispatched on the clicked item's caption text in
            // ultManage_ToolClick, so renaming a button caption stops its action from running.
            this.FMCredQueryConForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(ultManage_ToolClick); ;

            // These handlers must be attached before FMCredQueryConForm_Load runs below. Each fill
            // method ends by setting SelectedIndex to 0, and that change is what runs the handler
            // that prepares the compare and value controls.
            this.FMCredQueryConForm.cboCredCondList.SelectedIndexChanged += new EventHandler(cboCredCondList_SelectedIndexChanged);
            this.FMCredQueryConForm.cboDetailCondList.SelectedIndexChanged += new EventHandler(cboDetailCondList_SelectedIndexChanged);
            this.FMCredQueryConForm.cboElemetCondList.SelectedIndexChanged += new EventHandler(cboElemetCondList_SelectedIndexChanged);

            //初始化凭证查询窗口
            this.FMCredQueryConForm_Load(bussnessForm, null);
        }

        /// <summary>
        /// Hides every header and line value control, so that only the control the selected
        /// condition shows stays visible, then fills the header and line pickers. A failure is
        /// shown as a message instead of escaping the constructor. The element value controls are
        /// not touched here, because the element picker starts empty until a subject is chosen.
        /// </summary>
        private void FMCredQueryConForm_Load(object sender, EventArgs e)
        {
            try
            {
                FMCredQueryConForm.txtCredTextCondValue.Visible = false;
                FMCredQueryConForm.cboCredEnumCondValue.Visible = false;
                FMCredQueryConForm.datCredDateCondValue.Visible = false;
                FMCredQueryConForm.txtCredElementCondValue.Visible = false;
                FMCredQueryConForm.numCredNumCondValue.Visible = false;

                FMCredQueryConForm.txtDetailTextCondValue.Visible = false;
                FMCredQueryConForm.cboDetailEnumCondValue.Visible = false;
                FMCredQueryConForm.datDetailDateCondValue.Visible = false;
                FMCredQueryConForm.txtDetailElementCondValue.Visible = false;
                FMCredQueryConForm.numDetailNumCondValue.Visible = false;

                FillCredenseConditionList();
                FillCredenseItemConditionList();
            }
            catch (Exception ep)
            {
                ShowErrorMsg("初始化时发生异常！", ep);
            }
        }
        /// <summary>
        /// Does nothing. Setup happens when the constructor calls FMCredQueryConForm_Load.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
        }

        private void ultManage_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {

            switch (e.ClickedItem.Text)
            {
                case "增加": //增加查询条件
                    AddConditionList();
                    break;
                case "删除": //删除选定的查找条件
                {
                    // Copies every item except the selected one and reloads the list. With no
                    // selection (index -1) the list is left unchanged. Removing the first entry
                    // leaves the next entry carrying its AND/OR, which Query strips from the start
                    // of the condition string.
                    List<ConditionItem> lstTmp = new List<ConditionItem>();
                    if (FMCredQueryConForm.lstConditionList.Items.Count > 0 && FMCredQueryConForm.lstConditionList.SelectedIndex != -1)
                    {
                        for (int i = 0; i < FMCredQueryConForm.lstConditionList.Items.Count; i++)
                        {
                            if (i != FMCredQueryConForm.lstConditionList.SelectedIndex)
                            {
                                lstTmp.Add((ConditionItem)FMCredQueryConForm.lstConditionList.Items[i]);
                            }
                        }
                        FMCredQueryConForm.lstConditionList.Items.Clear();
                        for (int i = 0; i < lstTmp.Count; i++)
                            FMCredQueryConForm.lstConditionList.Items.Add(lstTmp[i]);
                    }
                    break;
                }
                case "清空": //清空所有查找条件
                    FMCredQueryConForm.lstConditionList.Items.Clear();
                    break;
                // Query closes the form only when it succeeds; on an exception the dialog stays
                // open.
                case "查询": //查询
                    Query();
                    break;
                case "帮助": //帮助
                    FMCredQueryConForm.ShowHelp();
                    break;
                case "关闭": //关闭
                    FMCredQueryConForm.Close();
                    break;
                default:
                    break;
            }
        }

        private void cboCredCondList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Hides the value controls of all header conditions first, so that switching
                // condition never leaves the previous condition's control showing.
                HideCondValueControl(FMCredQueryConForm.cboCredCondList);

                if (FMCredQueryConForm.cboCredCondList.SelectedIndex == -1)
                    return;

                // Index 0 is the blank placeholder string added by FillCredenseConditionList. It
                // gets no compare operators, just an empty visible text box.
                if (FMCredQueryConForm.cboCredCondList.SelectedIndex == 0)
                {
                    FMCredQueryConForm.cboCredCompare.Items.Clear();
                    FMCredQueryConForm.txtCredTextCondValue.Text = "";
                    FMCredQueryConForm.txtCredTextCondValue.Visible = true;
                }
                else if (FMCredQueryConForm.cboCredCondList.SelectedItem is ConditionBaseUIC)
                {
                    ConditionBaseUIC condUic = (ConditionBaseUIC)FMCredQueryConForm.cboCredCondList.SelectedItem;

                    condUic.InitlizeCompareAndValueControl();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("凭证条件项改变时发生异常！", ex);
            }
        }

        private void cboDetailCondList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                HideCondValueControl(FMCredQueryConForm.cboDetailCondList);

                // With no selection, the element group is disabled but the element picker keeps
                // its items.
                if (FMCredQueryConForm.cboDetailCondList.SelectedIndex == -1)
                {
                    FMCredQueryConForm.grpElementCond.Enabled = false;
                    return;
                }

                // Blank placeholder: besides showing the empty text box, this disables the element
                // group and empties its picker, because element conditions apply only under a
                // chosen subject.
                if (FMCredQueryConForm.cboDetailCondList.SelectedIndex == 0)
                {
                    FMCredQueryConForm.cboDetailCompare.Items.Clear();
                    FMCredQueryConForm.txtDetailTextCondValue.Text = "";
                    FMCredQueryConForm.txtDetailTextCondValue.Visible = true;
                    FMCredQueryConForm.grpElementCond.Enabled = false;
                    ClearElementConditionList();
                }
                else if (FMCredQueryConForm.cboDetailCondList.SelectedItem is ConditionBaseUIC)
                {
                    ConditionBaseUIC condUic = (ConditionBaseUIC)FMCredQueryConForm.cboDetailCondList.SelectedItem;

                    condUic.InitlizeCompareAndValueControl();
                    // Only the subject condition, the one ElementConditionUIC in this picker,
                    // enables the element group. Its picker is filled later by
                    // subjCondUIC_ElementSelected when a subject is actually chosen. Any other
                    // line condition disables the group and clears it.
                    if (FMCredQueryConForm.cboDetailCondList.SelectedItem is ElementConditionUIC)
                        FMCredQueryConForm.grpElementCond.Enabled = true;
                    else
                    {
                        FMCredQueryConForm.grpElementCond.Enabled = false;
                        ClearElementConditionList();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("凭证条件项改变时发生异常！", ex);
            }
        }

        private void cboElemetCondList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //先隐藏辅助核算的所有元素
                int cnt = FMCredQueryConForm.cboElemetCondList.Items.Count;
                // Starts at 1 because item 0 is the blank placeholder string, which this cast
                // would reject. Every later item is a condition object added by
                // FillElementConditionList.
                for (int i = 1; i < cnt; i++)
                {
                    ((ConditionBaseUIC)this.FMCredQueryConForm.cboElemetCondList.Items[i]).HideValueControl();
                }

                if (FMCredQueryConForm.cboElemetCondList.SelectedIndex == -1)
                    return;

                if (FMCredQueryConForm.cboElemetCondList.SelectedIndex == 0)
                {
                    FMCredQueryConForm.cboElementCompare.Items.Clear();
                    FMCredQueryConForm.txtElementCondValue.Text = "";
                    FMCredQueryConForm.txtElementCondValue.Visible = true;
                    // Clears Tag along with the text, as ClearElementConditionList does, so no
                    // earlier element choice stays attached to the shared value box.
                    FMCredQueryConForm.txtElementCondValue.Tag = null;
                }
                else if (FMCredQueryConForm.cboElemetCondList.SelectedItem is ConditionBaseUIC)
                {
                    ConditionBaseUIC condUic = (ConditionBaseUIC)FMCredQueryConForm.cboElemetCondList.SelectedItem;

                    condUic.InitlizeCompareAndValueControl();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("凭证条件项改变时发生异常！", ex);
            }
        }

        /// <summary>
        /// Runs when the subject condition reports a selection; an unselected event changes
        /// nothing. The element picker is emptied and rebuilt from the subject-element rows found
        /// for the chosen subject's ElementItemID.
        /// </summary>
        private void subjCondUIC_ElementSelected(ElementSelectedEventArgs e)
        {
            try
            {
                if (e.Selected)
                {
                    ClearElementConditionList();
                    List<FMSubjeltModel> elementList = FMSubjEltService.FindAllFMSubjelt(e.SelectedElement.ElementItemID);
                    this.FillElementConditionList(elementList);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("科目选择时发生异常！", ex);
            }
        }

        /// <summary>
        /// Builds the header picker: a blank placeholder, then date, voucher type, voucher number
        /// and status conditions. All four share cboCredCompare, and both enum conditions share
        /// cboCredEnumCondValue, so whichever condition is selected reconfigures these shared
        /// controls.
        /// </summary>
        private void FillCredenseConditionList()
        {
            FMCredQueryConForm.cboCredCondList.Items.Clear();
            FMCredQueryConForm.cboCredCondList.Items.Add("");

            DateConditionUIC datUic = new DateConditionUIC(FMCredQueryConForm.cboCredCompare, FMCredQueryConForm.datCredDateCondValue);
            datUic.ConditionBussnessType = ConditionBussnessTypes.Credense;
            datUic.TableField = "MAKEDATE";
            datUic.DisplayName = "日期";
            FMCredQueryConForm.cboCredCondList.Items.Add(datUic);

            EnumConditionUIC<int> enumCredTypeUic = new EnumConditionUIC<int>(FMCredQueryConForm.cboCredCompare, FMCredQueryConForm.cboCredEnumCondValue);
            enumCredTypeUic.ConditionBussnessType = ConditionBussnessTypes.Credense;
            enumCredTypeUic.TableField = "CREDTYPEID";
            enumCredTypeUic.DisplayName = "凭证类别";
            // The -1 key is the choice for all types. It is listed ahead of the voucher types
            // loaded for the current account ID.
            enumCredTypeUic.EnumItemList.Add(-1, "所有");
            List<FMCredTypeModel> list = CredTypeService.Select(ApplicationContext.BusinessParameters.AcctID);
            for (int i = 0; i < list.Count; i++)
                enumCredTypeUic.EnumItemList.Add(list[i].CREDTYPEID, list[i].CREDTYPENAME);
            FMCredQueryConForm.cboCredCondList.Items.Add(enumCredTypeUic);

            NumericConditionUIC numCredNOUic = new NumericConditionUIC(FMCredQueryConForm.cboCredCompare, FMCredQueryConForm.numCredNumCondValue);
            numCredNOUic.ConditionBussnessType = ConditionBussnessTypes.Credense;
            numCredNOUic.Digital = 0;
            numCredNOUic.TableField = "CredNO";
            numCredNOUic.DisplayName = "凭证号";
            FMCredQueryConForm.cboCredCondList.Items.Add(numCredNOUic);

            EnumConditionUIC<int> enumStatusUic = new EnumConditionUIC<int>(FMCredQueryConForm.cboCredCompare, FMCredQueryConForm.cboCredEnumCondValue);
            enumStatusUic.ConditionBussnessType = ConditionBussnessTypes.Credense;
            enumStatusUic.TableField = "CREDSTATUS";
            enumStatusUic.DisplayName = "凭证状态";
            enumStatusUic.EnumItemList.Add(-1, "所有");
            // Status keys 0 to 3 map to the four labels shown, and -1 again stands for all
            // statuses.
            enumStatusUic.EnumItemList.Add(0, "未完成");
            enumStatusUic.EnumItemList.Add(1, "已确认");
            enumStatusUic.EnumItemList.Add(2, "已审核");
            enumStatusUic.EnumItemList.Add(3, "已记账");
            FMCredQueryConForm.cboCredCondList.Items.Add(enumStatusUic);

            // Selecting the placeholder runs cboCredCondList_SelectedIndexChanged, which shows the
            // blank text box.
            FMCredQueryConForm.cboCredCondList.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the line picker: a blank placeholder, then subject, summary text, debit/credit
        /// direction and amount conditions, all sharing cboDetailCompare.
        /// </summary>
        private void FillCredenseItemConditionList()
        {

            FMCredQueryConForm.cboDetailCondList.Items.Clear();
            FMCredQueryConForm.cboDetailCondList.Items.Add("");

            ElementConditionUIC subjUic = new ElementConditionUIC(FMCredQueryConForm.cboDetailCompare, FMCredQueryConForm.txtDetailElementCondValue);
            subjUic.ConditionBussnessType = ConditionBussnessTypes.CredenseItem;
            subjUic.TableField = "SUBJCODE";
            // The subject is matched on SUBJCODE with CompareByID false. The element conditions
            // built in FillElementConditionList use CompareByID true instead.
            subjUic.CompareByID = false;
            subjUic.DisplayName = "科目";
            subjUic.FmSubjeltModel = null;
            subjUic.ElementCode = "ACCTSUBJECT";
            // This subscription links the subject condition to the element picker, so choosing a
            // subject rebuilds the element conditions.
            subjUic.ElementSelected += new ElementSelectedEventHandler(this.subjCondUIC_ElementSelected);
            FMCredQueryConForm.cboDetailCondList.Items.Add(subjUic);

            TextConditionUIC textUic = new TextConditionUIC(FMCredQueryConForm.cboDetailCompare, FMCredQueryConForm.txtDetailTextCondValue);
            textUic.ConditionBussnessType = ConditionBussnessTypes.CredenseItem;
            textUic.TableField = "ABSTNAME";
            textUic.DisplayName = "摘要";
            FMCredQueryConForm.cboDetailCondList.Items.Add(textUic);

            EnumConditionUIC<string> dcUic = new EnumConditionUIC<string>(FMCredQueryConForm.cboDetailCompare, FMCredQueryConForm.cboDetailEnumCondValue);
            dcUic.ConditionBussnessType = ConditionBussnessTypes.CredenseItem;
            dcUic.TableField = "DC";
            dcUic.DisplayName = "借贷方向";
            // The empty-string key is the choice for both directions.
            dcUic.EnumItemList.Add("", "所有");
            dcUic.EnumItemList.Add("借", "借");
            dcUic.EnumItemList.Add("贷", "贷");
            FMCredQueryConForm.cboDetailCondList.Items.Add(dcUic);

            NumericConditionUIC numFundsUic = new NumericConditionUIC(FMCredQueryConForm.cboDetailCompare, FMCredQueryConForm.numDetailNumCondValue);
            numFundsUic.ConditionBussnessType = ConditionBussnessTypes.CredenseItem;
            numFundsUic.Digital = 2;
            numFundsUic.TableField = "FUNDS";
            numFundsUic.DisplayName = "金额";
            FMCredQueryConForm.cboDetailCondList.Items.Add(numFundsUic);

            FMCredQueryConForm.cboDetailCondList.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the element picker: the placeholder at index 0, then one condition per
        /// subject-element row, in list order. Rows with a non-empty ACCTELTCODE become element
        /// lookups on REFFIELDCODE, compared by ID. Rows with a null or empty code become free-text
        /// conditions that use txtElementTextCondValue. For example, one coded row and one uncoded
        /// row give three items: "", an ElementConditionUIC and a TextConditionUIC.
        /// </summary>
        private void FillElementConditionList(List<FMSubjeltModel> elementList)
        {
            FMCredQueryConForm.cboElemetCondList.Items.Clear();
            FMCredQueryConForm.cboElemetCondList.Items.Add("");

            for (int i = 0; i < elementList.Count; i++)
            {
                if (elementList[i].ACCTELTCODE != null && elementList[i].ACCTELTCODE != "")
                {
                    ElementConditionUIC digUic = null;

                    digUic = new ElementConditionUIC(FMCredQueryConForm.cboElementCompare, FMCredQueryConForm.txtElementCondValue);
                    digUic.ConditionBussnessType = ConditionBussnessTypes.Element;
                    digUic.FmSubjeltModel = elementList[i];
                    digUic.TableField = elementList[i].REFFIELDCODE;
                    digUic.CompareByID = true;
                    digUic.DisplayName = elementList[i].ACCTELTNAME;
                    digUic.ElementCode = elementList[i].ACCTELTCODE;
                    FMCredQueryConForm.cboElemetCondList.Items.Add(digUic);

                }
                else
                {
                    TextConditionUIC txtUic = new TextConditionUIC(FMCredQueryConForm.cboElementCompare, FMCredQueryConForm.txtElementTextCondValue);
                    txtUic.ConditionBussnessType = ConditionBussnessTypes.Element;
                    txtUic.TableField = elementList[i].REFFIELDCODE;
                    txtUic.DisplayName = elementList[i].ACCTELTNAME;

                    FMCredQueryConForm.cboElemetCondList.Items.Add(txtUic);
                }
            }

            // Selecting index 0 runs cboElemetCondList_SelectedIndexChanged. It hides every
            // element value control and shows the blank text box.
            if (FMCredQueryConForm.cboElemetCondList.Items.Count > 0)
                FMCredQueryConForm.cboElemetCondList.SelectedIndex = 0;
        }

        /// <summary>
        /// 清空辅助核算条件
        /// </summary>
        private void ClearElementConditionList()
        {
            // Leaves the element picker with no items and so no selection, which makes
            // AddConditionList skip the element picker.
            FMCredQueryConForm.cboElemetCondList.Items.Clear();
            FMCredQueryConForm.cboElementCompare.Items.Clear();
            FMCredQueryConForm.txtElementCondValue.Text = "";
            FMCredQueryConForm.txtElementCondValue.Tag = null;
        }

        private void HideCondValueControl(ComboBox cboCondList)
        {
            // The placeholder string fails the type test and is skipped; every condition object
            // hides its value control.
            for (int i = 0; i < cboCondList.Items.Count; i++)
            {
                if (cboCondList.Items[i] is ConditionBaseUIC)
                    ((ConditionBaseUIC)cboCondList.Items[i]).HideValueControl();
            }
        }

        /// <summary>
        /// Each of the three pickers adds its selected condition, in header, line, element order,
        /// and a placeholder selection adds nothing. If a later picker throws, conditions already
        /// added by earlier pickers stay in the list. An ArgumentException is shown with its
        /// message only, and any other exception with its details as well.
        /// </summary>
        private void AddConditionList()
        {
            try
            {
                ConditionBaseUIC condCredUic = null;

                if (FMCredQueryConForm.cboCredCondList.SelectedIndex != -1 && FMCredQueryConForm.cboCredCondList.SelectedItem is ConditionBaseUIC)
                {
                    condCredUic = (ConditionBaseUIC)FMCredQueryConForm.cboCredCondList.SelectedItem;
                    AddConditionList(condCredUic);
                }
                ConditionBaseUIC condDetailUic = null;
                if (FMCredQueryConForm.cboDetailCondList.SelectedIndex != -1 && FMCredQueryConForm.cboDetailCondList.SelectedItem is ConditionBaseUIC)
                {
                    condDetailUic = (ConditionBaseUIC)FMCredQueryConForm.cboDetailCondList.SelectedItem;
                    AddConditionList(condDetailUic);
                }
                ConditionBaseUIC condElementUic = null;
                if (FMCredQueryConForm.cboElemetCondList.SelectedIndex != -1 && FMCredQueryConForm.cboElemetCondList.SelectedItem is ConditionBaseUIC)
                {
                    condElementUic = (ConditionBaseUIC)FMCredQueryConForm.cboElemetCondList.SelectedItem;
                    AddConditionList(condElementUic);
                }
            }
            catch (ArgumentException argex)
            {
                ShowErrorMsg(argex.Message);
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        private void AddConditionList(ConditionBaseUIC cond)
        {
            // The condition builds its own item from its compare and value controls. A null item
            // means there is nothing to add.
            ConditionItem item = cond.GetConditionItem();

            if (object.ReferenceEquals(item, null))
            {
                return;
            }

            //如果列表中已经有项，则按AND或OR的当前选择进行连接
            if (FMCredQueryConForm.lstConditionList.Items.Count > 0)
            {
                if (FMCredQueryConForm.optAnd.Checked)
                    item.Logic = "AND";
                else
                    item.Logic = "OR";
            }

            ConditionItem tmpItem = null;
            // An item that compares equal to one already listed, under ConditionItem's ==
            // operator, is dropped without a message.
            for (int i = 0; i < FMCredQueryConForm.lstConditionList.Items.Count; i++)
            {
                tmpItem = (ConditionItem)FMCredQueryConForm.lstConditionList.Items[i];

                if (item == tmpItem)
                    return;
            }
            FMCredQueryConForm.lstConditionList.Items.Add(item);
        }

        /// <summary>
        /// 进行凭证查询
        /// </summary>
        private void Query()
        {
            // Loads the account's in-use elements, builds a condition string from the listed items
            // in order, and passes both to FindData. It then stores the result and closes the form
            // with OK.
            try
            {
                DataTable tbCredQueryResult = null;
                int acctid = ApplicationContext.BusinessParameters.AcctID;//当前账套id                                


                List<FMElementModel> elementList = null;
                elementList = elementList = FMElementService.FindAllEltFMElement(acctid);

                // Walks backwards so that RemoveAt cannot shift an unchecked row into the index
                // just checked. Rows with ISUSED 0 are dropped.
                for (int i = elementList.Count - 1; i >= 0; i--)
                {
                    if (elementList[i].ISUSED == 0)
                    {
                        elementList.RemoveAt(i);
                    }
                }
                M_EltList = elementList;
                // With an empty condition list, the user must confirm and an empty condition
                // string is sent. Any answer other than Cancel goes ahead.
                if (mFMCredQueryConForm.lstConditionList.Items.Count == 0)
                {
                    if (ShowQuestionMsg("没有指定查询条件，确定要查询全部的数据吗？") == DialogResult.Cancel)
                        return;
                    tbCredQueryResult = CredQueryService.FindData(acctid, "", elementList);
                }
                else
                {
                    StringBuilder sbCondition = new StringBuilder();
                    ConditionItem item = null;

                    // Each item with non-empty SQL appends a space, its Logic, a space and its
                    // SQL. Items with empty SQL add nothing, not even their operator.
                    for (int i = 0; i < mFMCredQueryConForm.lstConditionList.Items.Count; i++)
                    {
                        item = (ConditionItem)mFMCredQueryConForm.lstConditionList.Items[i];
                        if (item.SQL.Length > 0)
                        {
                            sbCondition.Append(" ");
                            sbCondition.Append(item.Logic);
                            sbCondition.Append(" ");
                            sbCondition.Append(item.SQL);
                        }
                    }
                    //将查询窗口调用的sql条件进行整理，去掉前端逻辑运算符
                    if (sbCondition != null && sbCondition.Length > 4 && sbCondition.ToString().Substring(0, 4) == " AND")
                    {
                        sbCondition.Remove(0, 4);
                    }
                    else if (sbCondition.Length > 3 && sbCondition.ToString().Substring(0, 3) == " OR")
                    {
                        sbCondition.Remove(0, 3);
                    }

                    tbCredQueryResult = CredQueryService.FindData(acctid, sbCondition.ToString(), elementList);
                }

                // Set before the form closes, so the caller can read the result once the dialog
                // returns OK.
                M_Data = tbCredQueryResult;

                //使查询窗口关闭
                mFMCredQueryConForm.DialogResult = DialogResult.OK;
                mFMCredQueryConForm.Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open with its conditions intact, and M_Data keeps its
                // earlier value.
                ShowErrorMsg("查询凭证时出现异常！" + ex.Message, ex);
            }
        }
    }

}

/*
 * Builds one query condition from an element item chosen in a picker form rather than typed in.
 * The constructor makes the text editor read-only and creates the UI service that opens the
 * pickers. While the editor is shown, its button opens a picker. The picked item is kept in the
 * editor's Tag and displayed as "[code]name", and ElementSelected is raised. GetConditionItem then
 * turns the chosen operator and the Tag item into display text and a where-clause fragment.
 * Comparison is by ID or by code, and for code it can be an exact match or a prefix match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.DC;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.SubjElement;
using Infragistics.Win.UltraWinEditors;

namespace LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC
{
    /// <summary>
    /// 科目单元控制
    /// </summary>
    internal class ElementConditionUIC : ConditionBaseUIC
    {
        /// <summary>
        /// 条件值控件
        /// </summary>
        private UltraTextEditor m_CondValueControl;

        /// <summary>
        /// When set, the picker is opened by this model's REFFIELDCODE and ElementCode is not
        /// consulted.
        /// </summary>
        private LANDANEX.FM.Model.SubjElement.FMSubjeltModel m_FmSubjeltModel;

        /// <summary>
        /// Opens the picker forms; created in the constructor.
        /// </summary>
        private LANDANEX.FM.UI.Common.FMPTElementUIService m_FMPTElementService;

        public LANDANEX.FM.UI.Common.FMPTElementUIService FMPTElementService
        {
            get { return m_FMPTElementService; }
            set { m_FMPTElementService = value; }
        }

        public LANDANEX.FM.Model.SubjElement.FMSubjeltModel FmSubjeltModel
        {
            get { return m_FmSubjeltModel; }
            set { m_FmSubjeltModel = value; }
        }


        /// <summary>
        /// 要素的服务对象
        /// </summary>
        internal LANDANEX.FM.BLL.SubjElement.IFMElementService FmElementService
        {
            get { return m_FmElementService; }
            set { m_FmElementService = value; }
        }
        /// <summary>
        /// 条件值控件
        /// </summary>
        public UltraTextEditor CondValueControl
        {
            get { return m_CondValueControl; }
        }

        /// <summary>
        /// 要素代码
        /// </summary>
        public string ElementCode
        {
            get { return m_ElementCode; }
            set { m_ElementCode = value; }
        }

        /// <summary>
        /// Picks the picker variant when FmSubjeltModel is null; "ACCTSUBJECT" also makes
        /// GetConditionItem fill SubjectID.
        /// </summary>
        private string m_ElementCode;

        /// <summary>
        /// 是否通过ID进行比较
        /// </summary>
        public bool CompareByID
        {
            get { return m_CompareByID; }
            set { m_CompareByID = value; }
        }
        /// <summary>
        /// True makes the condition compare ElementItemID as a bare number; the prefix operator
        /// then has no meaning and is rejected.
        /// </summary>
        private bool m_CompareByID;
        /// <summary>
        /// 要素服务类
        /// </summary>
        private LANDANEX.FM.BLL.SubjElement.IFMElementService m_FmElementService;


        /// <summary>
        /// 构造函数
        /// </summary>
        public ElementConditionUIC(System.Windows.Forms.ComboBox condCompareControl, UltraTextEditor condValueCondtion)
            : base(condCompareControl, condValueCondtion)
        {
            this.m_CondValueControl = condValueCondtion;


            FmElementService = LANDANEX.FM.BLL.FMBOFactory.GetFMElementService();
            this.FMPTElementService = new LANDANEX.FM.UI.Common.FMPTElementUIService();

            // A read-only editor means Text and Tag only change together through the picker, so
            // Tag can be trusted to match what is shown.
            InitializeValueControl();
        }

        /// <summary>
        /// "=" is always offered; "like" (包含下级) is added only for code comparison, because a prefix
        /// match needs the code string, not an ID.
        /// </summary>
        protected override List<CompareItem> InitCompareValueList()
        {
            List<CompareItem> m_compareValues = new List<CompareItem>();
            CompareItem compItem = new CompareItem("等于");
            compItem.OraCompareValue = "=";
            m_compareValues.Add(compItem);

            if (!this.CompareByID)
            {
                compItem = new CompareItem("包含下级");
                compItem.OraCompareValue = "like";
                m_compareValues.Add(compItem);
            }

            return m_compareValues;
        }
        /// <summary>
        /// 初始化条件输入控件
        /// </summary>
        private void InitializeValueControl()
        {
            this.CondValueControl.ReadOnly = true;
            // Restores the normal window background so the read-only editor still looks like an
            // input box.
            this.CondValueControl.Appearance.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// A base message takes priority; otherwise the condition fails when no item has been
        /// picked (Tag null), giving "请选择" plus DisplayName.
        /// </summary>
        protected override string ValidatCondValue()
        {
            string retVal = base.ValidatCondValue();
            if (string.IsNullOrEmpty(retVal))
            {//如果为不为空，那么需要先进行Tag验证。
                if (this.CondValueControl.Tag == null)
                {
                    retVal = "请选择" + this.DisplayName;
                }
                else
                {
                    retVal = "";
                }


            }
            return retVal;
        }
        /// <summary>
        /// Clears any earlier pick and subscribes the picker handler. Each call adds one more
        /// subscription and HideValueControl removes one, so calls must stay paired or one click
        /// opens the picker several times.
        /// </summary>
        public override void InitlizeCompareAndValueControl()
        {
            base.InitlizeCompareAndValueControl();

            this.CondValueControl.Text = "";
            this.CondValueControl.Tag = null;
            this.CondValueControl.Visible = true;
            this.m_CondValueControl.EditorButtonClick += new EditorButtonEventHandler(m_CondValueControl_EditorButtonClick);
        }



        /// <summary>
        /// 隐藏条件输入框
        /// </summary>
        public override void HideValueControl()
        {
            base.HideValueControl();
            // Removal with a fresh delegate works because delegates compare equal by target and
            // method.
            m_CondValueControl.EditorButtonClick -= new EditorButtonEventHandler(m_CondValueControl_EditorButtonClick);
        }
        /// <summary>
        /// 获取条件项
        /// </summary>
        /// <returns></returns>
        public override ConditionItem GetConditionItem()
        {
            string displayValue = "";
            string retValue = "";

            if (this.ComdCompareControl.SelectedIndex == -1)
            {
                return null;
            }

            if (this.CondValueControl.Tag == null)
            {
                return null;
            }
            CompareItem compItem = (CompareItem)ComdCompareControl.SelectedItem;

            ElementItem selectedItem = (ElementItem)this.CondValueControl.Tag;

            // Example: DisplayName "Subject", operator 等于 and item code 1001, name Cash give
            // "Subject 等于 [1001]Cash".
            displayValue = string.Format("{0} {1} {2}", this.DisplayName, compItem.DisplayText, string.Format("[{0}]{1}", selectedItem.ElementItemCode, selectedItem.ElemnetItemName));

            string strComdAndVal = this.TableField;


            if (this.CompareByID)
            {
                if (compItem.DisplayText == "包含下级")
                {
                    // Guards against the prefix operator in ID mode, since "like" with a bare
                    // number would not mean "lower levels".
                    throw new ApplicationException("流水号的比较方式，不支持 包含下级 的查询。");
                }

                // Example: alias "a", field "SUBJID", "=" and ID 42 give "a.SUBJID = 42", with no
                // quotes around the number.
                retValue = string.Format("{0}.{1} {2} {3}", this.TableAliase, strComdAndVal, compItem.OraCompareValue, selectedItem.ElementItemID);
            }
            else
            {
                // Doubling single quotes keeps a code containing ' inside the SQL literal; a null
                // code becomes the empty string.
                string itemCode = (selectedItem.ElementItemCode ?? "").Replace("'", "''");
                if (compItem.DisplayText == "包含下级")
                {
                    // Example: code 1001 gives "a.SUBJCODE like '1001%'", which matches 1001
                    // itself and every code starting with 1001.
                    retValue = string.Format("{0}.{1} {2} '{3}%'", this.TableAliase, strComdAndVal, compItem.OraCompareValue, itemCode);
                }
                else
                {
                    retValue = string.Format("{0}.{1} {2} '{3}'", this.TableAliase, strComdAndVal, compItem.OraCompareValue, itemCode);
                }
            }


            ConditionItem conditionItem=new ConditionItem(displayValue,retValue,this.ConditionBussnessType);

            // Only account-subject conditions carry the picked ID separately in SubjectID.
            if (this.ElementCode == "ACCTSUBJECT")
            {
                conditionItem.SubjectID = selectedItem.ElementItemID;
            }

            return conditionItem;

        }

        public event ElementSelectedEventHandler ElementSelected;

        /// <summary>
        /// Selects the picker by FmSubjeltModel first, then by ElementCode ("ACCTSUBJECT",
        /// "ACCTABST" or any other code), and applies the returned item to the editor.
        /// </summary>
        void m_CondValueControl_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                ElementItem eItem;
                if (FmSubjeltModel != null)
                {
                    eItem = this.FMPTElementService.GetSingleElementItemByFieldcodeForm(FmSubjeltModel.REFFIELDCODE, BusinessParameters.AcctID);
                }
                else
                {
                    if (this.ElementCode == "ACCTSUBJECT")
                    {
                        eItem = this.FMPTElementService.GetSingleSubjItemByForm(BusinessParameters.AcctID);
                    }
                    else if (this.ElementCode == "ACCTABST")
                    {
                        eItem = this.FMPTElementService.GetSingleAbstItemByForm(BusinessParameters.AcctID);
                    }
                    else
                    {
                        eItem = this.FMPTElementService.GetSingleElementItemByForm(ElementCode, 0);
                    }
                }

                // An empty code counts as no selection: Text and Tag are cleared, so validation
                // and GetConditionItem reject the condition, and listeners receive Selected =
                // false.
                if (string.IsNullOrEmpty(eItem.ElementItemCode))
                {
                    this.CondValueControl.Text = "";
                    this.CondValueControl.Tag = null;
                    if (ElementSelected != null)
                    {
                        this.ElementSelected(new ElementSelectedEventArgs());
                    }
                    return;
                }
                else
                {
                    // Text and Tag are set together; GetConditionItem reads the code, name and ID
                    // back from Tag.
                    this.CondValueControl.Text = "[" + eItem.ElementItemCode + "]" + eItem.ElemnetItemName;
                    this.CondValueControl.Tag = eItem;
                    if (ElementSelected != null)
                    {
                        this.ElementSelected(new ElementSelectedEventArgs(eItem));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the same selection steps as the button handler, without its try block.
        /// </summary>
        void m_CondValueControl_DoubleClick(object sender, EventArgs e)
        {
            ElementItem eItem;
            if (FmSubjeltModel != null)
            {
                eItem = this.FMPTElementService.GetSingleElementItemByFieldcodeForm(FmSubjeltModel.REFFIELDCODE, BusinessParameters.AcctID);
            }
            else
            {
                if (this.ElementCode == "ACCTSUBJECT")
                {
                    eItem = this.FMPTElementService.GetSingleSubjItemByForm(BusinessParameters.AcctID);
                }
                else if (this.ElementCode == "ACCTABST")
                {
                    eItem = this.FMPTElementService.GetSingleAbstItemByForm(BusinessParameters.AcctID);
                }
                else
                {
                    eItem = this.FMPTElementService.GetSingleElementItemByForm(ElementCode, 0);
                }
            }

            if (string.IsNullOrEmpty(eItem.ElementItemCode))
            {
                this.CondValueControl.Text = "";
                this.CondValueControl.Tag = null;
                if (ElementSelected != null)
                {
                    this.ElementSelected(new ElementSelectedEventArgs());
                }
                return;
            }
            else
            {
                this.CondValueControl.Text = "[" + eItem.ElementItemCode + "]" + eItem.ElemnetItemName;
                this.CondValueControl.Tag = eItem;
                if (ElementSelected != null)
                {
                    this.ElementSelected(new ElementSelectedEventArgs(eItem));
                }
            }
        }
    }
    /// <summary>
    /// Carries the picker result: Selected is true together with the picked item, or false with no
    /// item when the selection was cleared.
    /// </summary>
    public class ElementSelectedEventArgs : EventArgs
    {
        private LANDANEX.DC.ElementItem m_SelectedElement;

        public LANDANEX.DC.ElementItem SelectedElement
        {
            get { return m_SelectedElement; }
            set { m_SelectedElement = value; }
        }
        private bool m_Selected;

        public bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }
        public ElementSelectedEventArgs(LANDANEX.DC.ElementItem selectedElement)
        {
            m_SelectedElement = selectedElement;
            m_Selected = true;
        }
        public ElementSelectedEventArgs()
        {
            // SelectedElement stays null here, so handlers should check Selected before using it.
            m_Selected = false;
        }
    }
}

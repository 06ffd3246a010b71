/*
 * Builds one numeric query condition from an operator combo box and a NumberTextBox.
 * InitCompareValueList supplies six operators, each pairing a display text with an operator
 * string. GetConditionItem turns the chosen operator and the entered number into a ConditionItem,
 * holding a readable text and a fragment of the form alias.field, operator, value. Digital should
 * be set before InitlizeCompareAndValueControl, because that call copies it into the text box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.FM.PlatTools.Control;

namespace LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC
{
    /// <summary>
    /// 所有数字栏位查询对应的conditonuic
    /// </summary>
    class NumericConditionUIC : ConditionBaseUIC
    {
        /// <summary>
        /// Holds the same control passed to the base constructor, kept here with its NumberTextBox
        /// type so Digital can be set on it.
        /// </summary>
        NumberTextBox m_CondValueControl;
        /// <summary>
        /// 输入查询值的控件
        /// </summary>
        public NumberTextBox CondValueControl
        {
            get { return m_CondValueControl; }
        }

        int m_Digital;
        //
        //属性：保留小数位数
        //
        public int Digital
        {
            get
            {
                return m_Digital;
            }
            set
            {
                m_Digital = value;
            }
        }

        public NumericConditionUIC(ComboBox condCompareControl, NumberTextBox condValueCondtion)
            : base(condCompareControl, condValueCondtion)
        {
            m_CondValueControl = condValueCondtion;
        }

        protected override List<CompareItem> InitCompareValueList()
        {
            List<CompareItem> objReturnValue = new List<CompareItem>();

            // The six operators are added in the order >, <, =, >=, <=, <>. Each display text is
            // paired with the operator string used in the condition.
            object CompareItemObject = new CompareItem("大于");
            ((CompareItem)CompareItemObject).OraCompareValue = ">";
            objReturnValue.Add(((CompareItem)CompareItemObject));

            CompareItemObject = new CompareItem("小于");
            ((CompareItem)CompareItemObject).OraCompareValue = "<";
            objReturnValue.Add(((CompareItem)CompareItemObject));

            CompareItemObject = new CompareItem("等于");
            ((CompareItem)CompareItemObject).OraCompareValue = "=";
            objReturnValue.Add(((CompareItem)CompareItemObject));

            CompareItemObject = new CompareItem("大于等于");
            ((CompareItem)CompareItemObject).OraCompareValue = ">=";
            objReturnValue.Add(((CompareItem)CompareItemObject));

            CompareItemObject = new CompareItem("小于等于");
            ((CompareItem)CompareItemObject).OraCompareValue = "<=";
            objReturnValue.Add(((CompareItem)CompareItemObject));

            CompareItemObject = new CompareItem("不等于");
            ((CompareItem)CompareItemObject).OraCompareValue = "<>";
            objReturnValue.Add(((CompareItem)CompareItemObject));

            return objReturnValue;
        }

        //解决插入时quostr=''系统报错的问题
        protected override string ValidatCondValue()
        {
            string reValue = base.ValidatCondValue();
            // Converts a null result from the base check into an empty string, so callers never
            // receive null.
            if (string.IsNullOrEmpty(reValue)) return "";
            return reValue;
        }

        public override void InitlizeCompareAndValueControl()
        {
            base.InitlizeCompareAndValueControl();
            // Clears any earlier value and shows the box, then passes on the decimal places
            // currently held in Digital.
            this.CondValueControl.Text = "";
            CondValueControl.Visible = true;
            this.CondValueControl.Digital = Digital;
        }

        public override ConditionItem GetConditionItem()
        {
            string condDisplayText = "";
            string condConditionText = "";

            // With no operator chosen, the method returns null instead of throwing, and it does so
            // before the value is checked.
            if (this.ComdCompareControl.SelectedIndex == -1)
            {
                return null;
            }

            // 获取下拉列表中的值
            CompareItem tempCompareItem = (CompareItem)ComdCompareControl.SelectedItem;
            // A chosen operator with an empty value throws ArgumentException, with a message that
            // includes DisplayName.
            if (string.IsNullOrEmpty(CondValueControl.Text))
            {
                throw new System.ArgumentException("请填写要查询的" + DisplayName + "值");
            }

            // The text goes through Convert.ToDecimal, so non-numeric text throws FormatException.
            // Example: alias "a", field "AMT", operator ">=" and text "12.50" give the condition
            // "a.AMT>=12.50". The display text becomes DisplayName, the operator's display text,
            // then 12.50.
            condDisplayText = string.Format("{0} {1} {2}", DisplayName, tempCompareItem.DisplayText, Convert.ToDecimal(CondValueControl.Text));
            condConditionText = string.Format("{0}.{1}{2}{3}", TableAliase, TableField, tempCompareItem.OraCompareValue, Convert.ToDecimal(CondValueControl.Text));

            ConditionItem returnConditionItem = new ConditionItem(condDisplayText, condConditionText, ConditionBussnessType);
            return returnConditionItem;
        }
    }
}

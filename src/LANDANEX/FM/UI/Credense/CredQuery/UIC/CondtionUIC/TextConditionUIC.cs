/*
 * Drives a text-valued query condition. It offers two comparison operators, keeps the value
 * TextBox, and turns the chosen operator and typed text into a ConditionItem that holds a display
 * string and an SQL fragment. The base class receives the operator ComboBox and the value control.
 * InitlizeCompareAndValueControl resets the box before use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.FM.UI.Credense.CredQuery.Forms;

namespace LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC
{
    /// <summary>
    /// 文本条件控制层
    /// </summary>
    class TextConditionUIC:ConditionBaseUIC
    {
        private TextBox m_CondValueControl;

        /// <summary>
        /// 条件值控件
        /// </summary>
        public TextBox CondValueControl
        {
            get { return m_CondValueControl; }
        }

        public TextConditionUIC(ComboBox condCompareControl,TextBox condValueCondtion) :base(condCompareControl,condValueCondtion) 
        {
            // The same TextBox also goes to the base constructor; this copy exposes it typed as
            // TextBox through CondValueControl.
            m_CondValueControl = condValueCondtion;
        }



        /// <summary>
        /// 初始化可用的比较操作符
        /// </summary>
        /// <returns></returns>
        protected override List<CompareItem> InitCompareValueList()
        {
            #region 初始化可用于文本的比较列表
            List<CompareItem> compareList = new List<CompareItem>();
            CompareItem compareOper;
            compareOper = new CompareItem("包含");
            // OraCompareValue is the operator written into SQL; for like, GetConditionItem also
            // wraps the value in % wildcards, giving a contains match.
            compareOper.OraCompareValue = "like";
            compareList.Add(compareOper);

            compareOper = new CompareItem("=");
            compareOper.OraCompareValue = "=";
            compareList.Add(compareOper);
            #endregion

            return compareList;
        }

        /// <summary>
        /// 验证输入条件值
        /// </summary>
        /// <returns></returns>
        protected override string ValidatCondValue()
        {
            string baseRet =  base.ValidatCondValue();
            // Null and empty base results both come back as an empty string; any other message is
            // passed through unchanged.
            if (string.IsNullOrEmpty(baseRet))
            {
                return "";
            }

            return baseRet;
        }


        /// <summary>
        /// 初始化比较操作符与值控制
        /// </summary>
        public override void InitlizeCompareAndValueControl()
        {
            base.InitlizeCompareAndValueControl();

            CondValueControl.Text = "";
            CondValueControl.Visible = true;

        }

        /// <summary>
        /// 获取条件值
        /// </summary>
        /// <returns></returns>
        public override ConditionItem GetConditionItem()
        {
            string disPlayCondtion = "";
            string oraCondtion = "";
            // With no operator chosen there is no condition, so callers get null.
            if (ComdCompareControl.SelectedIndex==-1)
            {
                return null;
            }

            CompareItem compareItem = (CompareItem)ComdCompareControl.SelectedItem;

            disPlayCondtion = string.Format("{0} {1} {2}", DisplayName, compareItem.DisplayText,CondValueControl.Text);
            // Single quotes in the value are doubled for the SQL literal; e.g. alias t, field f,
            // operator = and text ab'c give t.f = 'ab''c'.
            oraCondtion = string.Format("{0}.{1} {2} '{3}'", TableAliase, TableField, compareItem.OraCompareValue, CondValueControl.Text.Replace("'", "''"));

            if (compareItem.OraCompareValue.Equals("like"))
            {
                // Rebuilt for like, so the same input gives t.f like '%ab''c%'.
                oraCondtion = string.Format("{0}.{1} {2} '%{3}%'", TableAliase, TableField, compareItem.OraCompareValue, CondValueControl.Text.Replace("'", "''"));
            }
            return new ConditionItem(disPlayCondtion, oraCondtion, ConditionBussnessType);
        }
    }
}

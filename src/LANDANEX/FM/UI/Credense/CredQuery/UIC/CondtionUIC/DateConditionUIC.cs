/*
 * Builds a date comparison condition for the voucher query screen. The base class receives a
 * comparison combo box and a date picker; this class fills the combo with six operators, resets
 * the picker to today, and turns the chosen operator and date into a display text and an SQL
 * fragment packaged as a ConditionItem. DateFormat decides whether the SQL compares a full
 * year-month-day string or only year-month, while the display text always shows the full date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Raltetec.Tools.Controls.DateTimeEx;

namespace  LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC
{
    class DateConditionUIC : ConditionBaseUIC
    {
        /// <summary>
        /// The same picker passed to the base constructor, kept with its date type so
        /// GetConditionItem can read Year, Month and Day directly.
        /// </summary>
        DateTimePickerEx m_CondValueControl;
        /// <summary>
        /// 日期格式
        /// </summary>
        DateValueFormat m_DateFormat;

        /// <summary>
        /// 条件比较值
        /// </summary>
        public DateTimePickerEx CondValueControl
        {
            get { return m_CondValueControl; }
        }
        /// <summary>
        /// 日期格式
        /// </summary>      
        public DateValueFormat DateFormat
        {
            get { return m_DateFormat; }
            set { m_DateFormat = value; }
        }
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="condCompareControl">比较符号</param>
        /// <param name="condValueCondtion">条件控件</param>
        public DateConditionUIC(ComboBox condCompareControl, DateTimePickerEx condValueCondtion)
            : base(condCompareControl, condValueCondtion)
        {
            m_CondValueControl = condValueCondtion;
            // Defaults to full year-month-day; callers switch to the month-only form through
            // DateFormat before building the condition.
            m_DateFormat = DateValueFormat.YMD;

        }
        #endregion

        #region 重载方法
        /// <summary>
        /// 初始化比较值列表
        /// </summary>
        /// <returns></returns>
        protected override List<CompareItem> InitCompareValueList()
        {
            // The order here is the order shown in the combo box; each item pairs the Chinese
            // display text with the operator written into the SQL.
            List<CompareItem> compareValueList = new List<CompareItem>();

            CompareItem compare;

            compare = new CompareItem("大于");
            compare.OraCompareValue = ">";

            compareValueList.Add(compare);

            compare = new CompareItem("小于");
            compare.OraCompareValue = "<";

            compareValueList.Add(compare);

            compare = new CompareItem("等于");
            compare.OraCompareValue = "=";

            compareValueList.Add(compare);

            compare = new CompareItem("大于等于");
            compare.OraCompareValue = ">=";

            compareValueList.Add(compare);

            compare = new CompareItem("小于等于");
            compare.OraCompareValue = "<=";

            compareValueList.Add(compare);

            compare = new CompareItem("不等于");
            compare.OraCompareValue = "<>";

            compareValueList.Add(compare);

            return compareValueList;
        }
        /// <summary>
        /// 验证数值
        /// </summary>
        /// <returns></returns>
        protected override string ValidatCondValue()
        {
            // Both branches return the base result, with null normalised to an empty string, so no
            // extra date check is added here.
            string validateRet = base.ValidatCondValue();
            if (string.IsNullOrEmpty(validateRet))
            {
                return "";


            }

            return validateRet;
        }

        /// <summary>
        /// 重载初始化比较控件
        /// </summary>
        public override void InitlizeCompareAndValueControl()
        {
            base.InitlizeCompareAndValueControl();
            // Time of day is dropped: the picker starts at today's year, month and day.
            CondValueControl.Value = new DateTimeEx(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            CondValueControl.Visible = true;

        }
        /// <summary>
        /// 得到条件
        /// </summary>
        /// <returns></returns>
        public override ConditionItem GetConditionItem()
        {
            string strCondDisplay = "";
            string strCondSql = "";



            // With no operator selected there is no condition, so callers get null rather than an
            // item.
            if (ComdCompareControl.SelectedIndex == -1)
            {
                return null;
            }

            CompareItem selectedCompareItem = (CompareItem)ComdCompareControl.SelectedItem;

            strCondDisplay =string.Format("{0} {1} {2}",
                DisplayName, selectedCompareItem.DisplayText,
                string.Format("{0}-{1}-{2}", CondValueControl.Value.Year
                , CondValueControl.Value.Month.ToString("00")
                , CondValueControl.Value.Day.ToString("00")));

            string dateValue = "";
            // Month and day are zero-padded, so month 3 becomes '03'. DateValueFormat.YMD yields
            // year-month-day; any other format yields only year-month.
            if (this.DateFormat == DateValueFormat.YMD)
            {
                dateValue = string.Format("{0}-{1}-{2}", CondValueControl.Value.Year
                , CondValueControl.Value.Month.ToString("00")
                , CondValueControl.Value.Day.ToString("00"));
            }
            else
            {
                dateValue = string.Format("{0}-{1}", CondValueControl.Value.Year
              , CondValueControl.Value.Month.ToString("00"));
            }
            // Writes alias.field, the operator and the quoted date with no spaces. For example,
            // alias a, field f, operator >= and the month-only format give a.f>='yyyy-MM' with the
            // digits filled in.
            strCondSql = string.Format("{0}.{1}{2}'{3}'"
                , TableAliase, TableField,
                 selectedCompareItem.OraCompareValue, dateValue);


            return new ConditionItem(strCondDisplay, strCondSql, ConditionBussnessType);
     
        }
        #endregion
    }
}

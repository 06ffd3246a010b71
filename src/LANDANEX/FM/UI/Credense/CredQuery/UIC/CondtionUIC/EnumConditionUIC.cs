/*
 * Drives a pair of ComboBoxes for a condition on an enumerated field. One box picks equal or
 * not-equal, and the other picks one value from a sorted key-to-name list. The caller fills
 * EnumItemList before calling InitlizeCompareAndValueControl, which rebuilds the value box from
 * that list. GetConditionItem then reads both selections and returns a display phrase plus an SQL
 * fragment of the form alias.field operator value. It returns null if either box has no selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC
{
    /// <summary>
    /// 枚举类型条件 控件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class EnumConditionUIC<T> : ConditionBaseUIC
    {
        /// <summary>
        /// 条件值控件
        /// </summary>
        private ComboBox m_CondValueControl;

        /// <summary>
        /// 枚举类型(EnumValue,DisName)
        /// </summary>
        private SortedList<T, string> m_EnumItemList;
        /// <summary>
        /// 条件值控件
        /// </summary>
        public ComboBox CondValueControl
        {
            get { return m_CondValueControl; }
        }

        /// <summary>
        /// 枚举类型(EnumValue,DisName)
        /// </summary>
        public SortedList<T, string> EnumItemList
        {
            get { return m_EnumItemList; }
            // Replacing the list does not change the value box until
            // InitlizeCompareAndValueControl runs again.
            set { m_EnumItemList = value; }
        }
        /// <summary>
        /// 初始化一个<see cref="EnumConditionUIC{T}"/>类的新实例。
        /// </summary>
        /// <param name="condCompareControl"></param>
        /// <param name="condValueCondtion"></param>
        public EnumConditionUIC(ComboBox condCompareControl, ComboBox condValueCondtion)
            :base(condCompareControl, condValueCondtion)
        {
            // The value box is emptied at once, so no items from an earlier use remain before the
            // enum list is loaded.
            m_CondValueControl = condValueCondtion;
            //清理COMBOBOX控件
            m_CondValueControl.Items.Clear();

            // The list is empty until the caller fills or replaces it. Because a SortedList keeps
            // its keys ordered, that order fixes the item order in the box.
            m_EnumItemList = new SortedList<T, string>();
        }

        /// <summary>
        /// 初始化Compare控件可以用的值列表
        /// </summary>
        /// <returns></returns>
        protected override List<CompareItem> InitCompareValueList()
        {
            List<CompareItem> compareValueList = new List<CompareItem>();
            CompareItem equalItem = new CompareItem("等于");
            // Only the Oracle operator is set, and GetConditionItem reads only OraCompareValue
            // when it builds the SQL.
            equalItem.OraCompareValue = "=";
            compareValueList.Add(equalItem);
            CompareItem notEqualItem = new CompareItem("不等于");
            notEqualItem.OraCompareValue = "<>";
            compareValueList.Add(notEqualItem);
            return compareValueList;
        }

        /// <summary>
        /// 检验条件值
        /// </summary>
        /// <returns></returns>
        protected override string ValidatCondValue()
        {
            string errMessage = base.ValidatCondValue();
            // The selection check runs only when base validation returned no message, so a base
            // error takes priority. An empty string means the condition is valid.
            if (String.IsNullOrEmpty(errMessage))
            {
                //枚举类型为下拉即可选，不需要输入条件
                if (CondValueControl.SelectedIndex == -1)
                    return "请选择" + DisplayName;
                else
                    return "";
            }
            return errMessage;
        }

        /// <summary>
        /// 初始化对比运算和条件值控件
        /// </summary>
        public override void InitlizeCompareAndValueControl()
        {
            base.InitlizeCompareAndValueControl();
            CondValueControl.Items.Clear();
            
            // Items are added in key order. Each item wraps the key and its name, so the box shows
            // the name while the key stays available for SQL. For example, int key 1 named
            // "Active" shows "Active" and later yields 1 in SQL.
            for (int i = 0; i < EnumItemList.Keys.Count; i++)
            {
                CondValueControl.Items.Add(new CompareValue<T>(EnumItemList.Keys[i],
                 EnumItemList[EnumItemList.Keys[i]]));
            }

            CondValueControl.Visible = true;
        }
        /// <summary>
        /// 获取条件
        /// </summary>
        /// <returns></returns>
        public override ConditionItem GetConditionItem()
        {
            String condDisplay = "";
            String condSql = "";
            // Returns null rather than a condition when either box has no selection.
            if (ComdCompareControl.SelectedIndex == -1)
                return null;
            if (CondValueControl.SelectedIndex == -1)
                return null;

            CompareItem compareItem = (CompareItem)ComdCompareControl.SelectedItem;

            CompareValue<T> condValueItem = (CompareValue<T>)CondValueControl.SelectedItem;

            // The display phrase joins the field name, operator text and value name with single
            // spaces.
            condDisplay = String.Format("{0} {1} {2}", DisplayName,
                compareItem.DisplayText, condValueItem.DisName);

            String condValue = "";
            // A value named 所有 gives an empty SQL fragment, so it adds no filter but still
            // produces a display phrase.
            if (condValueItem.DisName == "所有")
                condSql = "";
            else
            {
                // String keys are wrapped in single quotes with embedded quotes doubled, so a'b
                // becomes 'a''b'. Other types use ToString, so int key 3 becomes 3.
                if (condValueItem.SQLValue is String)
                {
                    condValue = String.Format("'{0}'", condValueItem.SQLValue.ToString().Replace("'", "''"));
                }
                else
                {            
                    T value = condValueItem.SQLValue;
                    condValue = value.ToString();
                }
                // No spaces are inserted, so alias t, field STATUS, operator <> and value 3 give
                // t.STATUS<>3.
                condSql = String.Format("{0}.{1}{2}{3}", TableAliase, TableField,
                    compareItem.OraCompareValue, condValue);
            }


            return new ConditionItem(condDisplay, condSql,
                ConditionBussnessType);
        }



        /// <summary>
        /// Pairs a key with its display name as one ComboBox item. ToString returns the name, which
        /// is what the box shows.
        /// </summary>
        private class CompareValue<K>
        {
            private K m_SQLValue;
            private String m_DisName;

            public K SQLValue
            {
                get { return m_SQLValue; }
                set { m_SQLValue = value; }
            }

            public string DisName
            {
                get { return m_DisName; }
                set { m_DisName = value; }
            }

            /// <summary>
            /// 初始化一个<see cref="CompareValue{K}"/>类的新实例。
            /// </summary>
            /// <param name="sqlValue"></param>
            /// <param name="dispName"></param>
            internal CompareValue(K sqlValue, String dispName)
            {
                m_SQLValue = sqlValue;
                m_DisName = dispName;
            }
            /// <summary>
            /// 当前对象的字符串表示形式。
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return m_DisName;
            }
        }
    }
}

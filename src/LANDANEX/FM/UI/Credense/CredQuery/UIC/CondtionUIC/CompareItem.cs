/*
 * Holds one comparison operator option: display text fixed at construction, plus operator strings
 * for Oracle, SQL Server and Firebird that start empty and are filled in by whoever builds the
 * option list. ToString returns the display text, so a ComboBox holding these items shows that
 * text while the selected item still carries the operator strings.
 */
using System;

namespace LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC
{
    /// <summary>
    /// 响应描述：条件对应比较项，比如（=，&gt;,&lt;,&gt;=,&lt;=,not in,in,like）
    /// </summary>
    internal class CompareItem
    {
        /// <summary>
        /// 比较项的显示值
        /// </summary>
        private string m_DisplayText;
        /// <summary>
        /// 比较项在ORACLE中的比较运算符
        /// </summary>
        private string m_OraCompareValue;
        /// <summary>
        /// 比较项在SQLSERVER中的比较运算符
        /// </summary>
        private string m_SQLCompareValue;
        /// <summary>
        /// 比较项在FIREBIRD中的比较运算符
        /// </summary>
        private string m_FBCompareValue;

        /// <summary>
        /// Read-only, so the display text can be set only through the constructor.
        /// </summary>
        public string DisplayText
        {
            get { return m_DisplayText; }
        }

        public string OraCompareValue
        {
            get { return m_OraCompareValue; }
            set { m_OraCompareValue = value; }
        }

        public string SQLCompareValue
        {
            get { return m_SQLCompareValue; }
            set { m_SQLCompareValue = value; }
        }

        public string FBCompareValue
        {
            get { return m_FBCompareValue; }
            set { m_FBCompareValue = value; }
        }

        /// <summary>
        /// 初始化一个<see cref="CompareItem"/>类的新实例。
        /// </summary>
        public CompareItem(String displayText)
        {
            m_DisplayText = displayText;
            // Operators start as empty strings rather than null. A caller sets only the ones it
            // needs.
            m_OraCompareValue = "";
            m_SQLCompareValue = "";
            m_FBCompareValue = "";
        }

        /// <summary>
        /// 当前对象的字符串表示形式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A ComboBox uses this text when it shows the item.
            return DisplayText;
        }
    }
}

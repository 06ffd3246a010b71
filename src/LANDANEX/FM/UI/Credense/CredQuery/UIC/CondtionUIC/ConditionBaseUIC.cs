/*
 * Base class that pairs a WinForms ComboBox of compare operators with a value control for one
 * query condition field. Subclasses supply the operator list by overriding InitCompareValueList;
 * CompareValueList builds it on first read and caches it. InitlizeCompareAndValueControl then
 * fills the combo box from that list and selects the first entry. ValidatCondValue checks that an
 * operator is chosen. ToString returns DisplayName, so the object itself can be shown as an item
 * in a combo box, and GetConditionItem is left to subclasses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC
{
    /// <summary>
    /// 自定义查询条件设置用户控制类
    /// </summary>
    internal class ConditionBaseUIC
    {
        #region 类成员
        /// <summary>
        /// 查询条件数据类型
        /// </summary>
        private ConditionBussnessTypes m_ConditionBussnessType;

                /// <summary>
        /// 条件比较操作符列表
        /// </summary>
        private ComboBox m_ComdCompareControl;

        /// <summary>
        /// 条件比较操作符列表
        /// </summary>
        public ComboBox ComdCompareControl
        {
            get { return m_ComdCompareControl; }
            set { m_ComdCompareControl = value; }
        }
        /// <summary>
        /// 条件设置控件(文本框、日期、数字、下拉框)。
        /// </summary>
        private Control m_BaseCondValueControl;

        /// <summary>
        /// 条件设置控件(文本框、日期、数字、下拉框)。
        /// </summary>
        private Control BaseCondValueControl
        {
            get { return m_BaseCondValueControl; }
        }

        /// <summary>
        /// 比较操作符列表
        /// </summary>
        private List<CompareItem> m_CompareValueList;
        /// <summary>
        /// 该字段对应的数据库中的字段。
        /// </summary>
        private string m_TableField;

        /// <summary>
        /// 该字段对应的数据库中的字段。
        /// </summary>
        public string TableField
        {
            get { return m_TableField; }
            set { m_TableField = value; }
        }

        /// <summary>
        /// 该字段对应的显示列名称。
        /// </summary>
        private string m_DisplayName;

        /// <summary>
        /// 该字段对应的显示列名称。
        /// </summary>
        public string DisplayName
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }

        /// <summary>
        /// 该字段对应的比较操作列表。
        /// </summary>
        internal List<CompareItem> CompareValueList
        {
            get
            {
                // The list is built on first read and the same list object is returned afterwards.
                // If InitCompareValueList returns null, the field stays null and the method runs
                // again on the next read.
                if (m_CompareValueList == null)
                {
                    m_CompareValueList = InitCompareValueList();
                }
                return m_CompareValueList;
            }
        }

        /// <summary>
        /// 查询条件数据类型
        /// </summary>
        internal ConditionBussnessTypes ConditionBussnessType
        {
            get { return m_ConditionBussnessType; }
            set { m_ConditionBussnessType = value; }
        }

        /// <summary>
        /// 数据库表别名
        /// </summary>
        private string m_TableAliase;
        /// <summary>
        /// 数据库表别名
        /// </summary>
        public string TableAliase
        {
            get { return m_TableAliase; }
            set { m_TableAliase = value; }
        }



        #endregion

        #region 类方法


        /// <summary>
        /// 初始构造函数
        /// </summary>
        /// <param name="condCompareControl"></param>
        /// <param name="baseCondValueControl"></param>
        public ConditionBaseUIC(ComboBox condCompareControl, Control baseCondValueControl)
        {
            ComdCompareControl = condCompareControl;
            m_BaseCondValueControl = baseCondValueControl;
            // Alias "T" is the default until a caller sets TableAliase.
            m_TableAliase = "T";
        }
        #region  列表初始化

        /// <summary>
        /// 初始化操作符列表
        /// </summary>
        protected virtual List<CompareItem> InitCompareValueList()
        {
            // The base class has no operator list. Reading CompareValueList on a subclass that
            // does not override this method throws, so InitlizeCompareAndValueControl throws too.
            throw new ApplicationException("HideValueControl 方法未被重写。");
        }

        #endregion
        #region 数据验证

        /// <summary>
        /// 数据验证
        /// </summary>
        protected virtual string ValidatCondValue()
        {
            // An empty string means valid; otherwise the message of the first failed check is
            // returned. The empty-list check comes first because an empty combo box always has
            // SelectedIndex -1, so it would otherwise get the less exact message.
            if (ComdCompareControl.Items.Count == 0)
            {
                return "比较列表为空！";
            }
            if (ComdCompareControl.SelectedIndex == -1)
            {
                return "请选择比较操作符。";
            }
            return "";
        }
        #endregion
        #region 显示控制

        /// <summary>
        /// 控件初始化。
        /// </summary>
        public virtual void InitlizeCompareAndValueControl()
        {
            // Clearing first keeps repeated calls from adding every CompareItem twice. The combo
            // box shows each item through its ToString.
            ComdCompareControl.Items.Clear();
            for (int i = 0; i < CompareValueList.Count; i++)
            {
                ComdCompareControl.Items.Add(CompareValueList[i]);
            }
            if (ComdCompareControl.Items.Count > 0)
            {
                // Selecting the first operator means ValidatCondValue passes right after
                // initialisation, unless the list was empty.
                ComdCompareControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 隐藏比较值控件
        /// </summary>
        public virtual void HideValueControl()
        {
            // This only hides the control; nothing in this class shows it again.
            BaseCondValueControl.Visible = false;
        }
        #endregion
        #region

        /// <summary>
        /// 重写tostring方法，用于Combobox显示描述(DisplayName)。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null if DisplayName was never set.
            return this.DisplayName;
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        public virtual ConditionItem GetConditionItem()
        {
            // The base class returns null, so a real condition comes only from a subclass that
            // overrides this method.
            return null;
        }
        #endregion

        #endregion
    }
}

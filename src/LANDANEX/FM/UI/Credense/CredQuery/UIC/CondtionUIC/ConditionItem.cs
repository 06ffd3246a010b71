/*
 * Holds one query condition: its display text, SQL fragment, AND/OR connector, whether an inner
 * join is required and with which table, a business type and a subject id. The == and != operators
 * compare items by SQL and connector. Equals and GetHashCode stay reference-based. ToString
 * renders the connector as a Chinese word ahead of the display text.
 */
using System;


namespace LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC
{
    internal class ConditionItem
    {
        private string m_DisplayText;
        private string m_SQL;
        private string m_Logic;
        private bool m_MustInnerJoin;
        private string m_InnerJoinTable;
        private ConditionBussnessTypes m_ConditionBussnessType;
        private int m_SubjectID;

        public string DisplayText
        {
            get { return m_DisplayText; }
            set { m_DisplayText = value; }
        }

        public string SQL
        {
            get { return m_SQL; }
            set { m_SQL = value; }
        }
        public string Logic
        {
            get { return m_Logic; }
            set { m_Logic = value; }
        }

        /// <summary>
        /// 是否必须使用内连接连接首饰的主表
        /// </summary>
        public bool MustInnerJoin
        {
            get { return m_MustInnerJoin; }
            set { m_MustInnerJoin = value; }
        }

        /// <summary>
        /// 内连接连接首饰的主表的表名
        /// </summary>
        public string InnerJoinTable
        {
            get { return m_InnerJoinTable; }
            set { m_InnerJoinTable = value; }
        }


        internal ConditionBussnessTypes ConditionBussnessType
        {
            get { return m_ConditionBussnessType; }
            set { m_ConditionBussnessType = value; }
        }

        public int SubjectID
        {
            get { return m_SubjectID; }
            set { m_SubjectID = value; }
        }

        public ConditionItem(string displayName, string sql, ConditionBussnessTypes conditionBussnessType)
        {
            this.DisplayText = displayName;
            this.SQL = sql;
            this.ConditionBussnessType = conditionBussnessType;
            // SubjectID starts at -1 and InnerJoinTable at an empty string, while Logic is left
            // null until assigned.
            this.SubjectID = -1;
            this.m_MustInnerJoin = false;
            this.m_InnerJoinTable = "";
        }

        /// <summary>
        /// 重载了"=="操作符
        /// </summary>
        public static bool operator ==(ConditionItem a, ConditionItem b)
        {
            // The same instance, including both operands being null, counts as equal before any
            // field is read.
            if (object.ReferenceEquals(a, b))
            {
                return true;
            }
            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
            {
                return false;
            }

            bool isEuqal = false;
            // SQL strings are compared by value, so two null SQL values also match.
            if (a.SQL == b.SQL)
            {
                if (a.Logic == b.Logic)
                {
                    isEuqal = true;
                }
                else if (string.IsNullOrEmpty(a.Logic) || string.IsNullOrEmpty(b.Logic))
                {
                    isEuqal = true;
                }
                else
                {
                    isEuqal = false;
                }

            }
            else
            {
                isEuqal = false;
            }

            return isEuqal;
        }

        /// <summary>
        /// 重载了"!="操作符
        /// </summary>
        public static bool operator !=(ConditionItem a, ConditionItem b)
        {
            // Defined through ==, so it follows the same SQL and connector rules.
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            // This is reference equality, unlike ==, so List.Contains or dictionary lookups will
            // not match two distinct items with the same SQL.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            string logic = "";
            // The check is case-sensitive. Any other value, including null, leaves the prefix
            // empty, giving output such as " Name" with a leading space.
            if (this.Logic == "AND")
            {
                logic = "并且";
            }
            else if (this.Logic == "OR")
            {
                logic = "或者";
            }
            return string.Format("{0} {1}", logic, this.DisplayText);
        }
    }
}

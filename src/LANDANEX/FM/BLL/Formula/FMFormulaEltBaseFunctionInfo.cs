/*
 * Builds the SQL condition that limits a subject query to one auxiliary accounting value, and
 * holds the shared state for element-based formula functions. Callers set FieldCode and
 * FiledValue, then call GetEltFilterSql. It looks up the column's definition for the account set
 * in AcctID and returns either a condition or a message text, keeping the result in EltFilterSql
 * as well. Both service properties are created on first use. Evaluate here only returns a
 * constant, and derived functions override it with real queries.
 */
using System;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.BLL.SubjElement;

using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.DAL.Account;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.BookReport;
using LANDANEX.FM.BLL.Account;
using LANDANEX.FM.Model.Account;
using LANDANEX.FM.UI.Common;
using LANDANEX.DC;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;


namespace LANDANEX.FM.BLL.Formula
{
    /// <summary>
    /// 辅助项已发生的数据的标准函数基类
    /// </summary>
    public class FMFormulaEltBaseFunctionInfo : FMFormulaBaseFunctionInfo
    {
        #region 参数

        /// <summary>
        /// 科目类
        /// </summary>
        public override string Name
        {
            get { return "FMFormulaEltBaseFunctionInfo"; ; }
        }

        /// <summary>
        /// 函数支持最大参数数量-1不限
        /// </summary>
        public override int MaxArgs
        {
            // Here both limits are -1; derived functions override them with their own argument
            // counts.
            get { return -1; }
        }

        /// <summary>
        /// 函数支持最小参数数量
        /// </summary>
        public override int MinArgs
        {
            get { return -1; }
        }

        /// <summary>
        /// 账套ID
        /// </summary>
        private int acctid;

        /// <summary>
        /// 账套ID
        /// </summary>
        public int AcctID
        {
            // Set at construction from the current business parameters; GetEltFilterSql uses it
            // both to find the column definition and to resolve the element item.
            get { return acctid; }
            set { acctid = value; }
        }

        /// <summary>
        /// 辅助核算列代码
        /// </summary>
        private string fieldcode = "";

        /// <summary>
        ///辅助核算列代码
        /// </summary>
        public string FieldCode
        {
            get { return fieldcode; }
            set { fieldcode = value; }
        }

        /// <summary>
        /// 辅助核算项值
        /// </summary>
        private string filedvalue = "";

        /// <summary>
        ///辅助核算项值
        /// </summary>
        public string FiledValue
        {
            get { return filedvalue; }
            set { filedvalue = value; }
        }


        /// <summary>
        /// 辅助核算查询条件
        /// </summary>
        private string eltfiltersql = "";

        /// <summary>
        /// Holds the last result of GetEltFilterSql, which is either a condition or one of its two
        /// message texts.
        /// </summary>
        public string EltFilterSql
        {
            get { return eltfiltersql; }
            set { eltfiltersql = value; }
        }

        /// <summary>
        /// 数据项服务对象
        /// </summary>
        private FMPTElementUIService mFMPTElementUIService;

        /// <summary>
        /// 数据项服务对象
        /// </summary>
        public FMPTElementUIService MFMPTElementUIService
        {
            get
            {
                // Created on the first read and reused by every later lookup of this instance.
                if (mFMPTElementUIService == null)
                {
                    mFMPTElementUIService = new FMPTElementUIService();
                }

                return mFMPTElementUIService;
            }
        }

        /// <summary>
        /// 核算列服务类
        /// </summary>
        private IFMElementService mFMElementService;

        /// <summary>
        /// 核算列服务类
        /// </summary>
        public IFMElementService MFMElementService
        {
            get
            {
                if (mFMElementService == null)
                {
                    // Obtained from the factory once, then cached in the field.
                    mFMElementService = FMBOFactory.GetFMElementService();
                }

                return mFMElementService;
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FMFormulaEltBaseFunctionInfo()
        {
            // The account set is captured once here; later changes to the business parameters do
            // not reach this instance unless AcctID is set again.
            acctid = ApplicationContext.BusinessParameters.AcctID;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FMFormulaEltBaseFunctionInfo(FMQueryParameters fmqueryparameters)
        {
            // Keeps the caller's query parameters in the inherited field, so derived Evaluate
            // methods can read settings such as the unaudited-voucher flag.
            mFMQueryParameters = fmqueryparameters;
            acctid = ApplicationContext.BusinessParameters.AcctID;
        }

        /// <summary>
        /// SQL字符串值中的单引号转义
        /// </summary>
        protected static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取辅助核算项的查询过滤条件
        /// </summary>
        /// <returns></returns>
        public string GetEltFilterSql()
        {
            try
            {
                // A null model means the column code is not defined for this account set, which
                // yields a message text instead of a condition.
                FMElementModel model = MFMElementService.FindFMElement(AcctID, FieldCode);
                if (model != null)
                {

                    // Columns of type 1 are matched on item IDs, so the entered value is first
                    // resolved to its numeric item ID; any other type is compared as quoted text.
                    if (model.FIELDELTTYPE == 1)
                    {
                        ElementItem mElementItem = MFMPTElementUIService.GetSingleElementItemByEltCode(FieldCode, AcctID, FiledValue);
                        // An item ID of 0 means no item matched the column code and value.
                        if (mElementItem.ElementItemID == 0)
                        {
                            EltFilterSql = "未定义的数据项值！";

                        }
                        else
                        {
                            // Produces a numeric comparison with a leading space, e.g. column F1
                            // and item ID 42 give " F1=42".
                            EltFilterSql = string.Format(" {0}={1}", FieldCode, mElementItem.ElementItemID);
                        }
                    }
                    else
                    {

                        // Text comparison with the escaped value, e.g. column F1 and value a'b
                        // give " F1='a''b'".
                        EltFilterSql = string.Format(" {0}='{1}'", FieldCode, EscapeSqlValue(FiledValue));
                    }
                }
                else
                {
                    EltFilterSql = "未定义的辅助核算列！";

                }
                return EltFilterSql;
            }
            catch (Exception e)
            {
                // Any failure in the lookups is rethrown with a fixed message, and the original
                // exception becomes the inner exception.
                throw new Exception("检查辅助核算时出现异常！", e);
            }
        }

        public override object Evaluate(object[] args)
        {
            // Always returns 1; derived functions replace this with their own calculation.
            return 1;
        }
    }

}

/*
 * Looks up one subject row by its code in the current account and keeps its initial value, year
 * value, their debit/credit directions and its debit and credit totals in public fields. Each
 * subclass first calls the base Evaluate and then returns one of those fields. The initial and
 * year values are signed by comparing an expected direction, taken from the code's first digit,
 * with the direction stored on the row. Failures come back as the string "ERROR". The fields are
 * per instance, so they only hold meaningful data after a successful Evaluate on the same object.
 */
using System;
using System.Data;
using LANDANEX.Framework;

namespace LANDANEX.FM.BLL.Formula
{
    /// <summary>
    /// 取科目初始值 
    /// </summary>
    public class FMSubjectInitFunctionInfo : FMFormulaBaseFunctionInfo
    {
        #region "公共变量接口"

        /// <summary>
        /// These fields are filled by the base Evaluate from the looked-up row and are zero or
        /// empty until a lookup succeeds.
        /// </summary>
        public decimal initvalue = 0;//科目初始值
        public decimal yearvalue = 0;///科目本年发生合计值
        /// <summary>
        /// The expected direction, set from the first character of the subject code and compared
        /// with initdc and yeardc by exact string equality.
        /// </summary>
        public string dc = "";//借贷方向
        public string initdc = "";//科目初始值借贷方向
        public string yeardc = "";//科目本年发生合计值借贷方向
        public decimal daitotaovalue = 0;
        public decimal jietotaovalue = 0;

        #endregion


        #region "重载属性"

        /// <summary>
        /// 最大参数个数
        /// </summary>
        public override int MaxArgs
        {
            // MaxArgs and MinArgs are both 1, so a formula call takes exactly one argument, the
            // subject code.
            get { 
                return 1; 
            }
        }


        /// <summary>
        /// 最小参数个数
        /// </summary>
        public override int MinArgs
        {
            get { 
                return 1; 
            }
        }


        /// <summary>
        /// 名称
        /// </summary>
        public override string Name
        {
            get 
            { 
                return "FMSubjectInit"; 
            }
        }
        #endregion

        #region "公共方法"

        public override object Evaluate(object[] args)
        {
            
            try
            {
                int i = args.Length;
                // Equivalent to i == 1; a null args array throws here and is turned into "ERROR"
                // by the catch below.
                if (i >= 1 && i <= 1)
                {
                    
                    
                    // Convert.ToString returns an empty string for a null argument, so null and
                    // empty codes both fail the check below.
                    string strSubject = System.Convert.ToString(args[0]);//科目编码

                    if (strSubject == null || strSubject == "")
                    {
                        // An empty or null code returns the string "ERROR".
                        return "ERROR";
                    }
                    else
                    {
                        //科目编码首位为资产和支出的，科目初始值为借方发生额。科目编码首位为其他的为贷方发生额
                        if (strSubject.StartsWith("1") || strSubject.StartsWith("5"))
                        {
                            // For example, code "1001" or "5101" gives 借, while "2202" falls to 贷
                            // below.
                            dc = "借";//借贷方向
                        }
                        else 
                        {
                            dc = "贷";//借贷方向
                        }
                    }
                    int acctid = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
                    // {0} is the schema prefix, {1} the code with single quotes doubled, and {2}
                    // the current account ID; only the first returned row is read.
                    string strSQL = string.Format("select * from {0}t_fmsubject where acctid={2} and subjcode='{1}'", FMBaseDAO.Schema, strSubject.Replace("'", "''"), acctid);
                    DataTable dt = FMBaseDAO.SelectDataBySQL(strSQL);

                    if (dt == null || dt.Rows.Count == 0)
                    {
                        return "ERROR";
                    }
                    else
                    {
                        // A DBNull or non-numeric value makes Convert.ToDecimal throw, and the
                        // catch turns that into "ERROR".
                        initvalue = System.Convert.ToDecimal(dt.Rows[0]["INITVALUE"]);
                        yearvalue = System.Convert.ToDecimal(dt.Rows[0]["YEARBLC"]);

                        initdc = dt.Rows[0]["initdc"].ToString();
                        yeardc = dt.Rows[0]["yeardc"].ToString();

                        jietotaovalue =System.Convert.ToDecimal( dt.Rows[0]["JIETOTAL"]);
                        daitotaovalue = System.Convert.ToDecimal(dt.Rows[0]["DAITOTAL"]);
                        // "-1" marks success; subclasses only test whether the result equals
                        // "ERROR".
                        return "-1";
                    }
                }
                else
                {
                    return "ERROR";
                }
            }
            catch (Exception)
            {
                // Any exception, including a missing column, becomes "ERROR" instead of
                // propagating.
                return "ERROR";

            }
        }

        #endregion
    }
    /// <summary>
    /// 科目本年发生合计值与科目本年初状值公式类
    /// </summary>
    public class FMSubjInitValueFunctionInfo : FMSubjectInitFunctionInfo
    {

        #region"公共方法"

        /// <summary>
        ///取科目本年初始值
        /// </summary>
        public override string Name
        {
            get { return "FMSubjInitValue"; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fmqueryparameters"></param>
        public FMSubjInitValueFunctionInfo(FMQueryParameters fmqueryparameters)
        {
            // Stores the query parameters in the inherited field.
            mFMQueryParameters = fmqueryparameters;
        }

        public override object Evaluate(object[] args)
        {
            // The base result is a string, either "ERROR" or "-1", so Equals compares string
            // values.
            if (base.Evaluate(args).Equals("ERROR"))
            {
                return "ERROR";
            }
            else
            {
                // Example: code "1001" with initdc 借 and initvalue 500 returns 500, and with
                // initdc 贷 it returns -500.
                if (dc == initdc)
                {
                    return initvalue;
                }
                else
                {
                    return 0 - initvalue;
                }
            }
        }

        #endregion
    }
    /// <summary>
    /// 科目本年发生合计值与科目本年初状值公式类
    /// </summary>
    public class FMSubjYearValueFunctionInfo : FMSubjectInitFunctionInfo
    {

        #region"公共方法"
        
        /// <summary>
        ///取科目本年发生合计值
        /// </summary>
        public override string Name
        {
            get { return "FMSubjYearValue"; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fmqueryparameters"></param>
        public FMSubjYearValueFunctionInfo(FMQueryParameters fmqueryparameters)
        {
            mFMQueryParameters = fmqueryparameters;
        }

    public override object Evaluate(object[] args)
        {
        if (base.Evaluate(args).Equals("ERROR"))
            {
                return "ERROR";
            }
        else
        {
            // Same sign rule for the year value: code "2202" with yeardc 借 and yearvalue 300
            // returns -300.
            if (dc == yeardc)
            {
                return yearvalue;
            }
            else
            {
                return 0 - yearvalue;
            }
        }
        }
        #endregion
    }

    /// <summary>
    /// 取科目借方合计值 
    /// </summary>
    public class FMSubjJieToTalFunctionInfo : FMSubjectInitFunctionInfo
    {

        public override string Name
        {
            get { return "FMSubjJieToTal"; }
        }
        public override object Evaluate(object[] args)
        {
        

            if (base.Evaluate(args).Equals("ERROR"))
            {
                return "ERROR";
            }
            // The debit total is returned as stored, with no direction check.
            return jietotaovalue;
        }
    }
    /// <summary>
    /// 取科目贷方合计值 
    /// </summary>
    public class FMSubjDaiToTalFunctionInfo : FMSubjectInitFunctionInfo
    {

        public override string Name
        {
            get { return "FMSubjDaiToTal"; }
        }

        public override object Evaluate(object[] args)
        {


            if (base.Evaluate(args).Equals("ERROR"))
            {
                return "ERROR";
            }
            // The credit total is likewise returned unsigned.
            return daitotaovalue;
        }
    }
}

/*
 * Computes a subject's opening balance as formula functions. Evaluate looks up the subject row for
 * its initial value and initial side, then sums debit and credit voucher amounts made before
 * rqbegin for that code and every code beginning with it. It nets these on the subject's balance
 * side and adds the signed initial value. FMTermInit takes the start date from the account term
 * set in its constructor, FMTermInitValue from the query parameters, and FMTermInitValue2 from its
 * second argument. Each subclass assigns rqbegin and then calls the base Evaluate, so the instance
 * fields carry state between those steps and from one call to the next.
 */
using System;
using LANDANEX.Framework;
using System.Data;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.BLL.Formula
{
    /// <summary>
    /// 期初余额
    /// </summary>
    public class FMTermInitFunctionInfo : FMFormulaBaseFunctionInfo
    {
        /// <summary>
        /// These public fields hold the intermediate figures from the latest Evaluate call that
        /// reached them; returnvalue equals sumtoallvalue once a call succeeds.
        /// </summary>
        public decimal initvalue;
        public decimal daitotaovalue;
        public decimal jietotaovalue;
        public decimal sumtoallvalue;
        public decimal returnvalue;
        /// <summary>
        /// Evaluate reassigns this from FMQueryparameters.AllCred on each call. When it is false,
        /// only voucher rows with CREDSTATUS 3 are summed.
        /// </summary>
        public bool allCred;

        /// <summary>
        /// These are the argument counts the formula accepts; Evaluate itself reads only the first
        /// argument, the subject code.
        /// </summary>
        public override int MaxArgs
        {
            get { return 3; }
        }

        public override int MinArgs
        {
            get { return 1; }
        }

        public override string Name
        {
            get { return "FMTermInit"; }
        }

        /**科目余额方向**/
        public string dc = "";
        /**科目初始余额方向**/
        public string initdc = "";
        /**年初方向**/
        public string yeardc = "";
        /**日期从**/
        public string rqbegin = "";

        /// <summary>
        /// With this constructor rqbegin stays the empty string until something assigns it.
        /// </summary>
        public FMTermInitFunctionInfo()
        {
            allCred = false;
        }

        public FMTermInitFunctionInfo(FMQueryParameters fmp) : base(fmp)
        {
            allCred = false;
            // The start is the current account term with "-01" appended; entries made strictly
            // before it make up the opening figure.
            rqbegin = ApplicationContext.BusinessParameters.AcctTerm + "-01";
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; null is
            // returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 功能：计算科目在起始日期之前的余额（含初始余额）
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override object Evaluate(object[] args)
        {
            try
            {
                // Convert.ToString turns a null argument into an empty string, and the next check
                // then returns the int 0 rather than a decimal.
                string subjcode = Convert.ToString(args[0]);
                allCred = FMQueryparameters.AllCred;
                if ((subjcode == null) || (subjcode == ""))
                {
                    return 0;
                }
                // Codes beginning with 1 or 5 take the debit side 借 and all others take credit 贷.
                // The chosen side decides the sign of the initial value and which total is
                // subtracted.
                if (subjcode.StartsWith("1") || subjcode.StartsWith("5"))
                {
                    dc = "借";
                }
                else
                {
                    dc = "贷";
                }

                int acctid = ApplicationContext.BusinessParameters.AcctID;
                // Exact-code lookup for the current account; when no row comes back the result is
                // "ERROR", and otherwise only the first row is read.
                string sql = string.Format("select * from {0}t_fmsubject where acctid={2} and subjcode='{1}'", FMBaseDAO.Schema, EscapeSqlValue(subjcode), acctid);
                DataTable d = FMBaseDAO.SelectDataBySQL(sql);
                if (d == null || d.Rows.Count == 0)
                {
                    return "ERROR";
                }
                //初始余额方向与科目余额方向不一致时取反
                if (d.Rows[0]["INITDC"].ToString() == dc)
                {
                    initvalue = Convert.ToDecimal(d.Rows[0]["INITVALUE"]);
                }
                else
                {
                    // Example: a debit subject whose INITDC is 贷 and INITVALUE is 500 gets
                    // initvalue -500.
                    initvalue = 0m - Convert.ToDecimal(d.Rows[0]["INITVALUE"]);
                }

                // Matches the subject and all codes starting with it, for entries made before
                // rqbegin; nvl turns an empty sum into 0.
                sql = string.Format(@"select nvl(sum(case when dc='借' then FUNDS else 0 end),0) as JIETOTAL, 
                                nvl(sum(case when dc='贷' then FUNDS else 0 end),0) as DAITOTAL  
                                from {0}v_fmcredense  
                         where acctid={2} and subjcode like '{1}%' and 
                               MAKEDATE<'{3}' ", FMBaseDAO.Schema, EscapeSqlValue(subjcode), acctid, EscapeSqlValue(rqbegin));

                if (!allCred)
                {
                    // Appended at the end so it joins the WHERE clause with AND.
                    sql += " and CREDSTATUS=3";
                }
                d = FMBaseDAO.SelectDataBySQL(sql);
                if (d == null || d.Rows.Count == 0)
                {
                    return "ERROR";
                }
                daitotaovalue = Convert.ToDecimal(d.Rows[0]["DAITOTAL"]);
                jietotaovalue = Convert.ToDecimal(d.Rows[0]["JIETOTAL"]);
                // Example: for a debit subject with JIETOTAL 300, DAITOTAL 100 and initvalue 500,
                // the result is 300 - 100 + 500 = 700. A credit subject with the same figures
                // gives 100 - 300 + 500 = 300.
                if (dc == "借")
                {
                    sumtoallvalue = jietotaovalue - daitotaovalue + initvalue;
                }
                else
                {
                    sumtoallvalue = daitotaovalue - jietotaovalue + initvalue;
                }
                returnvalue = sumtoallvalue;
                return returnvalue;
            }
            catch (Exception)
            {
                // Any exception, such as a missing argument or a non-numeric column value, is
                // turned into the result "ERROR" instead of propagating.
                return "ERROR";
            }
        }
    }

    /// <summary>
    /// 期初余额（查询参数起始日期）
    /// </summary>
    public class FMTermInitValueFunctionInfo : FMTermInitFunctionInfo
    {
        public override string Name
        {
            get { return "FMTermInitValue"; }
        }
        public override int MaxArgs
        {
            get { return 1; }
        }
        public override int MinArgs
        {
            get { return 1; }
        }

        /// <summary>
        /// This calls the parameterless base constructor, so rqbegin starts empty and the
        /// parameters are stored straight into the inherited mFMQueryParameters field.
        /// </summary>
        public FMTermInitValueFunctionInfo(FMQueryParameters fmqueryparameters)
        {
            mFMQueryParameters = fmqueryparameters;
        }

        public override object Evaluate(object[] args)
        {
            // Assigned before every call so the start date follows the current query parameters.
            rqbegin = FMQueryparameters.RqBegin;
            return base.Evaluate(args);
        }
    }

    /// <summary>
    /// 期初余额（指定起始期间）
    /// </summary>
    public class FMTermInitValue2FunctionInfo : FMTermInitFunctionInfo
    {
        public override string Name
        {
            get { return "FMTermInitValue2"; }
        }
        public override int MaxArgs
        {
            get { return 2; }
        }
        public override int MinArgs
        {
            get { return 2; }
        }

        public FMTermInitValue2FunctionInfo(FMQueryParameters fmqueryparameters)
        {
            mFMQueryParameters = fmqueryparameters;
        }

        public override object Evaluate(object[] args)
        {
            // The second argument is the start. A seven-character value gets "-01" appended; any
            // other length is used as given.
            rqbegin = Convert.ToString(args[1]);
            if (rqbegin.Length == 7)
            {
                rqbegin += "-01";
            }
            return base.Evaluate(args);
        }
    }
}

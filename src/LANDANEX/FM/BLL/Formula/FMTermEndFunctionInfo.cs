/*
 * Computes a subject's closing balance for the formula engine. Evaluate picks a debit or credit
 * direction from the subject code's first digit and reads the subject's opening value from
 * t_fmsubject. It then sums debit and credit FUNDS from v_fmcredense, for that code and every code
 * it prefixes, up to the cutoff in rqend, and nets them in the subject's direction. The two
 * subclasses only choose rqend before delegating: one takes it from the query parameters' RqEnd,
 * the other from a second formula argument. Results are a decimal on success, integer 0 for an
 * empty code, and the string "ERROR" when a lookup returns no row or anything throws.
 */
using System;
using System.Data;
using LANDANEX.Framework;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.BLL.Formula
{
    /// <summary>
    /// 公式函数类：取得科目的期末余额
    /// </summary>
    public class FMTermEndFunctionInfo : FMFormulaBaseFunctionInfo
    {
        /// <summary>
        /// 允许最大参数个数
        /// </summary>
        public override int MaxArgs
        {
            get { return 2; }
        }

        /// <summary>
        /// 允许最小参数个数
        /// </summary>
        public override int MinArgs
        {
            get { return 1; }
        }

        /// <summary>
        /// 函数名
        /// </summary>
        public override string Name
        {
            get { return "FMTermEnd"; }
        }

        /// <summary>
        /// These fields are overwritten by each Evaluate call and hold only the latest call's
        /// intermediate values.
        /// </summary>
        public decimal initvalue;
        public decimal daitotaovalue;
        public decimal jietotaovalue;
        public decimal sumtoallvalue;
        /// <summary>
        /// 返回值
        /// </summary>
        public decimal returnvalue;
        public bool allCred;

        public string dc = "";
        public string initdc = "";
        public string yeardc = "";
        /// <summary>
        /// Cutoff compared against MAKEDATE in the voucher query; the parameterless constructor
        /// leaves it empty, so it must be set before the base Evaluate runs.
        /// </summary>
        public string rqend = "";
        /// <summary>
        /// 构造方法
        /// </summary>
        public FMTermEndFunctionInfo()
        {
            allCred = false;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fmp"></param>
        public FMTermEndFunctionInfo(FMQueryParameters fmp)
            : base(fmp)
        {
            allCred = false;
            // Appends "-33" to the account term to form the default cutoff used by the voucher
            // query.
            rqend = ApplicationContext.BusinessParameters.AcctTerm + "-33";
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 计算运算结果
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override object Evaluate(object[] args)
        {
            try
            {
                //参数获得科目编码
                string subjcode = System.Convert.ToString(args[0]);
                // When AllCred is false, only vouchers with CREDSTATUS 3 are summed.
                allCred = FMQueryparameters.AllCred;
                //科目编码为空时返回
                if ((subjcode == null) || (subjcode == ""))
                {
                    return 0;
                }
                //借方科目以1或5打头，贷方科目以其它数打头
                if (subjcode.StartsWith("1") || subjcode.StartsWith("5"))
                {
                    // Codes starting with 1 or 5 are debit-direction; e.g. 5001 gives 借 and 2101
                    // gives 贷.
                    dc = "借";
                }
                else
                {
                    dc = "贷";
                }
                int acctid = ApplicationContext.BusinessParameters.AcctID;
                string strSql = string.Format("select * from {0}t_fmsubject where acctid={2} " +
                                              "                    and subjcode='{1}'", FMBaseDAO.Schema, EscapeSql(subjcode), acctid);
                DataTable dt = FMBaseDAO.SelectDataBySQL(strSql);
                if ((dt == null) || (dt.Rows.Count == 0))
                {
                    // A code with no subject row for the current account yields "ERROR" rather
                    // than 0.
                    return "ERROR";
                }
                // The opening value counts positively only when its own direction matches dc;
                // otherwise it is negated, e.g. credit subject 2101 with INITDC 借 and INITVALUE
                // 100 gives initvalue -100.
                if (dt.Rows[0]["INITDC"].ToString() == dc)
                {
                    initvalue = System.Convert.ToDecimal(dt.Rows[0]["INITVALUE"]);
                }
                else
                {
                    initvalue = 0 - System.Convert.ToDecimal(dt.Rows[0]["INITVALUE"]);
                }
                // The LIKE prefix includes child subjects whose codes begin with subjcode; nvl
                // makes both sums 0 when no vouchers match.
                strSql = string.Format("select nvl(sum(case when dc='借' then FUNDS else 0 end),0) as JIETOTAL, " +
                                       "                        nvl(sum(case when dc='贷' then FUNDS else 0 end),0) as DAITOTAL  " +
                                       "                    from {0}v_fmcredense  " +
                                       "                where acctid={2} and subjcode like '{1}%' and " +
                                       "                           MAKEDATE<='{3}' ", FMBaseDAO.Schema, EscapeSql(subjcode), acctid, EscapeSql(this.rqend));
                if (!allCred)
                {
                    strSql += " and CREDSTATUS=3";
                }
                dt = FMBaseDAO.SelectDataBySQL(strSql);

                if ((dt == null) || (dt.Rows.Count == 0))
                {
                    return "ERROR";
                }

                daitotaovalue = System.Convert.ToDecimal(dt.Rows[0]["DAITOTAL"]);
                jietotaovalue = System.Convert.ToDecimal(dt.Rows[0]["JIETOTAL"]);

                
                // Net movement in the subject's direction plus the opening value; continuing the
                // 2101 example, DAITOTAL 200 and JIETOTAL 30 give 200 - 30 - 100 = 70.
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
                // Any failure inside the try block, including a missing args[0] or a non-numeric
                // column, is reported as "ERROR" instead of propagating.
                return "ERROR";
            }
        }
    }

    /// <summary>
    /// 执行时使用的函数类
    /// </summary>
    public class FMTermEndValueFunctionInfo : FMTermEndFunctionInfo
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "FMTermEndValue"; }
        }
        /// <summary>
        /// 最大参数个数
        /// </summary>
        public override int MaxArgs
        {
            get { return 1; }
        }
        /// <summary>
        /// 最小参数个数
        /// </summary>
        public override int MinArgs
        {
            get { return 1; }
        }
        /// <summary>
        /// Stores the parameters directly and uses the parameterless base constructor, so no
        /// AcctTerm-based cutoff is set; Evaluate supplies rqend instead.
        /// </summary>
        public FMTermEndValueFunctionInfo(FMQueryParameters fmqueryparameters)
        {
            mFMQueryParameters = fmqueryparameters;
        }

        /// <summary>
        /// 设置日期及其他参数
        /// </summary>
        /// <returns></returns>
        public override object Evaluate(object[] args)
        {
            // Sets the cutoff from the query parameters on every call, before the base method
            // reads it.
            this.rqend = FMQueryparameters.RqEnd;
            return base.Evaluate(args);
        }
    }
    /// <summary>
    ///  函数类：取得自设日期科目的期末余额
    /// </summary>
    public class FMTermEndValue2FunctionInfo : FMTermEndFunctionInfo
    {
        /// <summary>
        /// 函数名
        /// </summary>
        public override string Name
        {
            get { return "FMTermEndValue2"; }
        }

        /// <summary>
        /// 允许最大参数个数
        /// </summary>
        public override int MaxArgs
        {
            get { return 2; }
        }
        /// <summary>
        /// 允许最小参数个数
        /// </summary>
        public override int MinArgs
        {
            get { return 2; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fmqueryparameters"></param>
        public FMTermEndValue2FunctionInfo(FMQueryParameters fmqueryparameters)
        {
            mFMQueryParameters = fmqueryparameters;
        }
        /// <summary>
        /// 设置日期及其他参数
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override object Evaluate(object[] args)
        {
            // Reads the cutoff from the second argument; this happens outside the base try block,
            // so an exception here is not turned into "ERROR".
            rqend = System.Convert.ToString(args[1]);
            // A seven-character value gets "-33" appended, matching the form of the default
            // cutoff; values of other lengths are used unchanged.
            if (rqend.Length == 7)
            {
                rqend += "-33";
            }
            return base.Evaluate(args);
        }
    }
}

/*
 * Computes a subject's closing balance over every subject whose code starts with the given code,
 * restricted to one auxiliary accounting value. FMTermEltEndFunctionInfo.Evaluate first checks
 * that the subject exists. It then sums the opening balances signed toward the subject's
 * direction, sums debit and credit voucher amounts up to the bound in rqend, and combines the two.
 * The derived classes differ only in how they fill rqend, FieldCode and FiledValue from their
 * arguments before calling that shared Evaluate. Intermediate amounts stay in public fields that
 * each call overwrites, and failures come back as the string ERROR rather than as exceptions.
 */
using System;
using System.Data;
using LANDANEX.Framework.ApplicationContext;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;



namespace LANDANEX.FM.BLL.Formula
{
    /// <summary>
    /// 期末余额标准函数基类
    /// </summary>
    public class FMTermEltEndFunctionInfo : FMFormulaEltBaseFunctionInfo
    {
        #region 属性变量

        /// <summary>
        /// 科目类
        /// </summary>
        public override string Name
        {
            get { return "FMTermEltEnd"; ; }
        }

        /// <summary>
        /// 函数支持最大参数数量-1不限
        /// </summary>
        public override int MaxArgs
        {
            // Allows one or two arguments, but this Evaluate reads only the first one, the subject
            // code.
            get { return 2; }
        }

        /// <summary>
        /// 函数支持最小参数数量
        /// </summary>
        public override int MinArgs
        {
            get { return 1; }
        }

        /// <summary>
        /// 科目初始值
        /// </summary>
        public decimal initvalue;

        /// <summary>
        /// 科目总的的贷方发生额
        /// </summary>
        public decimal daitotaovalue;

        /// <summary>
        /// 科目总的的借方发生额
        /// </summary>
        public decimal jietotaovalue;

        /// <summary>
        /// 科目的总的发生额
        /// </summary>
        public decimal sumtoallvalue;

        /// <summary>
        /// 返回值
        /// </summary>
        public decimal returnvalue;

        /// <summary>
        /// 包含未审核
        /// </summary>
        public bool allCred;

        /// <summary>
        /// 方向
        /// </summary>
        public string dc = "";

        /// <summary>
        /// 科目期初余额的方向
        /// </summary>
        public string initdc = "";

        /// <summary>
        /// 科目截止日期之前的所有年度的方向
        /// </summary>
        public string yeardc = "";

        /// <summary>
        /// 截止日期
        /// </summary>
        public string rqend = "";
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FMTermEltEndFunctionInfo()
        {
            // Only the unaudited flag is reset here; rqend stays empty until a derived Evaluate
            // sets it.
            allCred = false;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FMTermEltEndFunctionInfo(FMQueryParameters fmp)
            : base(fmp)
        {
            allCred = false;
            // The default bound is the current term from the business parameters with a -33
            // suffix, compared against MAKEDATE in the voucher query.
            rqend = ApplicationContext.BusinessParameters.AcctTerm + "-33";

        }
        #endregion

        #region 标准函数的主要实现
        /// <summary>
        /// 运行计算的函数
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override object Evaluate(object[] args)
        {
            // Reading args[0] and all three queries sit inside this try, so a missing argument or
            // any database error ends in the string ERROR. A null first argument becomes an empty
            // string through Convert.ToString and returns 0. The unaudited flag is read from the
            // query parameters on each call.
            try
            {
                //一级科目代码参数
                string subjcode = Convert.ToString(args[0]);

                //是否包含未审核凭证
                allCred = FMQueryparameters.AllCred;

                //检查有效性
                if (subjcode == null || subjcode == "")
                {
                    // Returns the integer 0, not a decimal, when no subject code is given.
                    return 0;
                }

                //检查并确定方向
                if (subjcode.StartsWith("1") || subjcode.StartsWith("5"))
                {
                    // Codes starting with 1 or 5 take the debit direction and all others the
                    // credit direction, e.g. 1001 gives 借 and 2202 gives 贷. The direction decides
                    // both how opening balances are signed and how the voucher totals are
                    // combined.
                    dc = "借";
                }
                else
                {
                    dc = "贷";
                }

                // The account set is read again from the business parameters here rather than from
                // AcctID, which GetEltFilterSql uses.
                int acctid = ApplicationContext.BusinessParameters.AcctID;
                //检查科目代码是否存在
                string sql = string.Format("select * from {0}t_fmsubject where acctid={2} and subjcode='{1}'", FMBaseDAO.Schema, EscapeSqlValue(subjcode), acctid);
                // Only an exact code match is checked here; the balance queries below use a prefix
                // match, so child subjects are included.
                DataTable dt = FMBaseDAO.SelectDataBySQL(sql);
                if (dt == null || dt.Rows.Count == 0)
                {
                    return "ERROR";
                }

                //参数1要检查的科目
                sql = string.Format(@"select nvl(sum(case when blcdc='{3}' then blcvalue else -blcvalue end),0) INITVALUE,'{3}' INITDC
                                         from {0}t_fmsubjeltinitblc i,{0}t_fmsubject s
                                    where s.acctid={2} and  i.subjid=s.subjid  and subjcode like '{1}%'
                                          and {4} ", FMBaseDAO.Schema, EscapeSqlValue(subjcode), acctid, dc, GetEltFilterSql());

                // The opening-balance query adds balances recorded in the subject's direction and
                // subtracts the others. nvl turns an empty sum into 0, and as an aggregate without
                // GROUP BY the query yields a single row. The auxiliary condition from
                // GetEltFilterSql is appended as the last AND term.
                dt = FMBaseDAO.SelectDataBySQL(sql);
                if (dt == null || dt.Rows.Count == 0)
                {
                    return "ERROR";
                }

                //初始余额
                if (dt.Rows[0]["INITDC"].ToString() == dc)
                {
                    // INITDC is the direction literal written into the query; it is compared with
                    // dc to decide the sign of the opening value.
                    initvalue = Convert.ToDecimal(dt.Rows[0]["INITVALUE"]);
                }
                else
                {
                    initvalue = 0 - Convert.ToDecimal(dt.Rows[0]["INITVALUE"]);
                }

                //凭证发生额
                sql = string.Format(@"select nvl(sum(case when dc='借' then FUNDS else 0 end),0) as JIETOTAL, 
                                nvl(sum(case when dc='贷' then FUNDS else 0 end),0) as DAITOTAL  
                                from {0}v_fmcredense  
                         where acctid={2} and subjcode like '{1}%' and  MAKEDATE<='{3}'
                               and {4} ", FMBaseDAO.Schema, EscapeSqlValue(subjcode), acctid, EscapeSqlValue(rqend), GetEltFilterSql());

                // Without the unaudited flag, only vouchers with status 3 are summed; this
                // condition is appended after the auxiliary filter.
                if (!allCred)
                {
                    //仅统计已审核数据
                    sql = sql + " and CREDSTATUS=3";
                }

                // The totals cover every matching voucher with MAKEDATE up to rqend, so the result
                // is the opening balance plus all postings up to that bound.
                dt = FMBaseDAO.SelectDataBySQL(sql);
                if (dt == null || dt.Rows.Count == 0)
                {
                    return "ERROR";
                }
                // Both totals go through nvl, so they are 0 rather than null when no voucher
                // matches.
                daitotaovalue = Convert.ToDecimal(dt.Rows[0]["DAITOTAL"]);
                jietotaovalue = Convert.ToDecimal(dt.Rows[0]["JIETOTAL"]);

                // Example: opening 100, debits 50 and credits 20 give 50 - 20 + 100 = 130 for a
                // debit subject, and 20 - 50 + 100 = 70 for a credit subject.
                if (dc == "借")
                {
                    sumtoallvalue = jietotaovalue - daitotaovalue + initvalue;
                }
                else
                {
                    sumtoallvalue = daitotaovalue - jietotaovalue + initvalue;
                }
                returnvalue = sumtoallvalue;

                // Returns a boxed decimal; callers must also handle the integer 0 and the string
                // ERROR.
                return returnvalue;
            }
            catch (Exception)
            {
                // Exception details are dropped; only the string ERROR reaches the formula.
                return "ERROR";
            }

        }
        #endregion
    }

    /// <summary>
    /// 期末余额标准函数基类
    /// </summary>
    public class FMTermEltEndValueFunctionInfo : FMTermEltEndFunctionInfo
    {
        #region 属性变量

        /// <summary>
        /// 科目类
        /// </summary>
        public override string Name
        {
            get { return "FMTermEltEndValue"; ; }
        }

        /// <summary>
        /// 函数支持最大参数数量-1不限
        /// </summary>
        public override int MaxArgs
        {
            // Exactly three arguments: subject code, auxiliary column code and auxiliary value.
            get { return 3; }
        }

        /// <summary>
        /// 函数支持最小参数数量
        /// </summary>
        public override int MinArgs
        {
            get { return 3; }
        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FMTermEltEndValueFunctionInfo(FMQueryParameters fmqueryparameters)
        {
            // No base constructor with parameters is called, so the parameterless chain runs: the
            // account set comes from the business parameters and rqend stays empty until Evaluate.
            mFMQueryParameters = fmqueryparameters;
        }

        /// <summary>
        /// 运行计算的函数
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override object Evaluate(object[] args)
        {
            // The bound comes from the query parameters rather than the arguments. FieldCode and
            // FiledValue must be set before base.Evaluate, because it builds the auxiliary
            // condition from them.
            rqend = FMQueryparameters.RqEnd;
            FieldCode = Convert.ToString(args[1]);
            FiledValue = Convert.ToString(args[2]);
            return base.Evaluate(args);
        }
    }

    /// <summary>
    /// 期末余额标准函数基类
    /// </summary>
    public class FMTermEltEndValue2FunctionInfo : FMTermEltEndFunctionInfo
    {
        #region 参数
        /// <summary>
        /// 科目类
        /// </summary>
        public override string Name
        {
            get { return "FMTermEltEndValue2"; ; }
        }

        /// <summary>
        /// 函数支持最大参数数量-1不限
        /// </summary>
        public override int MaxArgs
        {
            // Exactly four arguments: subject code, end bound, auxiliary column code and auxiliary
            // value.
            get { return 4; }
        }

        /// <summary>
        /// 函数支持最小参数数量
        /// </summary>
        public override int MinArgs
        {
            get { return 4; }

        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FMTermEltEndValue2FunctionInfo(FMQueryParameters fmqueryparameters)
        {
            // As in the three-argument variant, rqend is filled only by Evaluate.
            mFMQueryParameters = fmqueryparameters;
        }

        /// <summary>
        ///  运行计算的函数
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override object Evaluate(object[] args)
        {
            // These argument reads sit outside the base try, so an array shorter than four throws
            // to the caller instead of returning ERROR.
            rqend = Convert.ToString(args[1]);
            FieldCode = Convert.ToString(args[2]);
            FiledValue = Convert.ToString(args[3]);

            // A seven-character value gets the same -33 suffix the default constructor adds; any
            // other length is used unchanged as the MAKEDATE bound.
            if (rqend.Length == 7)
            {
                //期的表示
                rqend = rqend + "-33";
            }

            return base.Evaluate(args);
        }

    }
}

/*
 * Sums voucher amounts for one subject code over a date range. Evaluate checks the code and picks
 * the subject's normal side from its first digit. It then looks the subject up in t_fmsubject and
 * sums debit and credit FUNDS from v_fmcredense, adding the element filter and, unless AllCred is
 * set, a CREDSTATUS condition. The date range and rs_dc are instance fields, so subclasses set
 * them before calling the base Evaluate. The result is returned as an object: a decimal, 0 for an
 * empty code, or the string ERROR.
 */
using System;
using LANDANEX.FM.DAL;
using System.Data;
using LANDANEX.Framework;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.BLL.Formula
{
    public class FMTermEltSumFunctionInfo : FMFormulaEltBaseFunctionInfo
    {
        public decimal initvalue=0;//科目的初始值
        public decimal daitotaovalue=0;//当期累计贷方发生额
        public decimal jietotaovalue=0;//当期累计借方发生额 
        public decimal sumtoallvalue=0;//当期借-当期贷 
        public decimal returnvalue=0; //返回的值

        public override int MaxArgs
        {
            get
            {
                return 4;
            }
        }

        public override int MinArgs
        {
            get
            {
                return 2;
            }
        }

        public override string Name
        {
            get
            {
                return  "FMTermEltSum";
            }
        }
        /// <summary>
        /// Copied from FMQueryparameters.AllCred at the start of every Evaluate, so the value set
        /// in the constructor matters only before the first call.
        /// </summary>
        public bool allCred = false;
        public string dc = "";
        public string initdc = "";
        public string yeardc = "";
        /// <summary>
        /// Selects the figure Evaluate returns: empty gives the net balance, 借 the debit total and
        /// 贷 the credit total.
        /// </summary>
        public string rs_dc="";
        public string rqbegin = "";
        public string rqend = "";
        public FMTermEltSumFunctionInfo()
        {
            allCred = false;
        }

        public FMTermEltSumFunctionInfo(FMQueryParameters fmp)
            : base(fmp)
        {
            allCred = false;
            // The default range is the whole accounting term, AcctTerm with -01 and -33 appended,
            // used as the bounds of the MAKEDATE filter.
            rqbegin = ApplicationContext.BusinessParameters.AcctTerm + "-01";
            rqend = ApplicationContext.BusinessParameters.AcctTerm + "-33";
        }

        private static string QuoteSql(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal; null passes
            // through as null.
            return value == null ? null : value.Replace("'", "''");
        }
        
        public override object Evaluate(object[] args)          //args  科目代码，返回类型，
        {
            try
            {
                allCred = FMQueryparameters.AllCred;
                //第一参数  科目
                string subjcode = Convert.ToString(args[0]);     //代码
                if (subjcode == null || subjcode == "")
                {
                    return 0;
                }
                // Codes starting with 1 or 5 are treated as debit-side subjects and all others as
                // credit-side, so 1001 nets debit minus credit and 2202 nets credit minus debit.
                if (subjcode.StartsWith("1") || subjcode.StartsWith("5"))
                {
                    dc = "借";
                }
                else
                {
                    dc = "贷";
                }
                int acctid = ApplicationContext.BusinessParameters.AcctID;
                string sql = string.Format("select * from {0}t_fmsubject where acctid={2} and subjcode='{1}'",
                    FMBaseDAO.Schema, QuoteSql(subjcode), acctid);
                DataTable dt = FMBaseDAO.SelectDataBySQL(sql);
                // An unknown subject code returns ERROR before any sums are run.
                if (dt == null || dt.Rows.Count == 0)
                {
                    return "ERROR";
                }
                initvalue = Convert.ToDecimal(dt.Rows[0]["INITVALUE"]);

                // The like pattern matches every code that starts with subjcode, so child subjects
                // roll into the total, and nvl turns an empty sum into 0.
                sql = string.Format(@"select nvl(sum(case when dc='借' then FUNDS else 0 end),0) as JIETOTAL, 
                                nvl(sum(case when dc='贷' then FUNDS else 0 end),0) as DAITOTAL  
                                from {0}v_fmcredense  
                         where acctid={2} and subjcode like '{1}%' and MAKEDATE>='{3}'  
                               and MAKEDATE<='{4}' and {5} ", FMBaseDAO.Schema, QuoteSql(subjcode), acctid, QuoteSql(rqbegin), QuoteSql(rqend),this.GetEltFilterSql());
                if (!allCred)
                {
                    sql += " and CREDSTATUS=3";
                }
                dt = FMBaseDAO.SelectDataBySQL(sql);
                if (dt == null || dt.Rows.Count == 0)
                {
                    return "ERROR";
                }
                daitotaovalue = Convert.ToDecimal(dt.Rows[0]["DAITOTAL"]);
                jietotaovalue = Convert.ToDecimal(dt.Rows[0]["JIETOTAL"]);

                // Example: JIETOTAL 500 and DAITOTAL 200 give 300 on a debit-side subject and -300
                // on a credit-side one.
                if (dc == "借")
                {
                    sumtoallvalue = jietotaovalue - daitotaovalue;
                }
                else
                {
                    sumtoallvalue = daitotaovalue - jietotaovalue;
                }
                if (rs_dc == "")
                {
                    returnvalue = sumtoallvalue;
                }
                // Any side other than empty, "借" or "贷" is reported as "ERROR".
                if (rs_dc != "" && rs_dc != "借" && rs_dc != "贷")
                {
                    return "ERROR";
                }
                if (rs_dc == "借")
                {
                    returnvalue=jietotaovalue;
                }
                if (rs_dc == "贷")
                {
                    returnvalue=daitotaovalue;
                }
                return returnvalue;

            }
            catch (Exception)
            {
                // Any exception, including a failed conversion or query, is returned as ERROR
                // rather than thrown.
                return "ERROR";
            }
        }
    }
}

/*
 * Computes net or one-sided voucher totals for a subject over a date range as formula functions.
 * Evaluate checks that the subject exists, then sums debit and credit amounts made from rqbegin to
 * rqend inclusive for that code and every code beginning with it. It returns the net on the
 * subject's balance side or, when rs_dc names a side, that side's gross total. Each subclass fills
 * rqbegin, rqend and rs_dc from its arguments or the query parameters before calling the base
 * Evaluate. Those instance fields therefore must be set first, and they keep their values between
 * calls.
 */
using System;
using LANDANEX.Framework;
using System.Data;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.BLL.Formula
{
    /// <summary>
    /// 发生额
    /// </summary>
    public class FMTermSumFunctionInfo : FMFormulaBaseFunctionInfo
    {
        /// <summary>
        /// These public fields hold the figures from the latest Evaluate call that reached them.
        /// </summary>
        public decimal initvalue;
        public decimal daitotaovalue;
        public decimal jietotaovalue;
        public decimal sumtoallvalue;
        public decimal returnvalue;

        
        public override int MaxArgs { 
            get { return 4; } 
        }
      
        public override int MinArgs{ 
            get { return 2; } 
        }
      
        public override string  Name{ 
            get { return "FMTermSum"; } 
        }
        
        /**科目余额方向**/
        public string dc = "";
        /**科目初始余额方向**/
        public string initdc = "";
        /**年初方向**/
        public string yeardc = "";
        /**日期从**/
        public string rqbegin = "";
        /**日期到**/
        public string rqend = "";
        /// <summary>
        /// 代表方向
        /// </summary>
        public string rs_dc = "";
        
        /// <summary>
        /// Evaluate reloads this from the query parameters on every call, so the false set by the
        /// constructors lasts only until the first call.
        /// </summary>
        public bool allCred;
        /// <summary>
        /// With this constructor rqbegin and rqend stay empty strings until assigned.
        /// </summary>
        public FMTermSumFunctionInfo() 
        {
            allCred = false;
        }

        public FMTermSumFunctionInfo(FMQueryParameters fmp): base(fmp) 
        {
            allCred = false;
            // The default range comes from the current account term, with "-01" appended for the
            // start and "-33" for the end. Each subclass here overwrites both before calling the
            // base Evaluate.
            rqbegin = ApplicationContext.BusinessParameters.AcctTerm + "-01";
            rqend = ApplicationContext.BusinessParameters.AcctTerm + "-33";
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
        /// 功能：期间发生额(两位科目) ,参数个数为2个 
        /// 参数1：科目，参数2：
        //FMTermSum('科目', '借/贷')；期间发生额，无参数；期初在前期间期末在后
        //FMTermSum('科目', '借/贷', '期间始', '期间止')；期间发生额，所有；期初在前期间期末在后
        //FMTermSumValue('科目')；期间发生额，无参数；期初在前期间期末在后
        //FMTermSumValue('科目', '期间始')；期间发生额，有参数起始期间；期初在前期间期末在后
        //FMTermSumValue('科目', '期间始', '期间止')；期间发生额，有参数起止期间，期初在前期间期末在后
        //FMTermDcSumValue('科目', '借/贷')；期间发生额，方向方参数；期初在前期间期末在后
        //FMTermDcSumValue('科目', '期间始', '期间止', '借/贷')；期间发生额，有参数起止期间、方向方参数；期初在前期间期末在后
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override object Evaluate(object[] args)
        {
            try
            {
                allCred = FMQueryparameters.AllCred;
                string subjcode;
                // Convert.ToString maps a null argument to an empty string, and the next check
                // then returns the int 0.
                subjcode = Convert.ToString(args[0]);
                if ((subjcode == null) || (subjcode == ""))
                {
                    return 0;
                }
                // Codes beginning with 1 or 5 net as debit minus credit; all other codes net as
                // credit minus debit.
                if (subjcode.StartsWith("1") || subjcode.StartsWith("5"))
                {
                    dc = "借";
                }
                else
                {
                    dc = "贷";
                }

                int acctid = ApplicationContext.BusinessParameters.AcctID;
                // This lookup only confirms that the subject exists for the current account; when
                // no row is found, the result is "ERROR".
                string sql = string.Format("select * from {0}t_fmsubject where acctid={2} and subjcode='{1}'", FMBaseDAO.Schema, EscapeSqlValue(subjcode), acctid);
                DataTable d = FMBaseDAO.SelectDataBySQL(sql);
                if (d == null || d.Rows.Count == 0)
                {
                    return "ERROR";
                }
                initvalue = Convert.ToDecimal(d.Rows[0]["INITVALUE"]);

                // Both bounds are inclusive, and the LIKE prefix pulls in every code that starts
                // with the subject code; nvl turns an empty sum into 0.
                sql = string.Format(@"select nvl(sum(case when dc='借' then FUNDS else 0 end),0) as JIETOTAL, 
                                nvl(sum(case when dc='贷' then FUNDS else 0 end),0) as DAITOTAL  
                                from {0}v_fmcredense  
                         where acctid={2} and subjcode like '{1}%' and MAKEDATE>='{3}'  
                               and MAKEDATE<='{4}' ", FMBaseDAO.Schema, EscapeSqlValue(subjcode), acctid, EscapeSqlValue(rqbegin), EscapeSqlValue(rqend));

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
                // Example: a credit subject with JIETOTAL 100 and DAITOTAL 400 nets to 400 - 100 =
                // 300. With rs_dc "借" the result would be 100, and with "贷" it would be 400.
                if (dc == "借")
                {
                    sumtoallvalue = jietotaovalue - daitotaovalue;
                }
                else
                {
                    sumtoallvalue = daitotaovalue - jietotaovalue;
                }
                //期间发生额
                if (rs_dc == "")
                {
                    returnvalue = sumtoallvalue;
                }

                // A side argument of "借" or "贷" returns that side's gross total instead of the
                // net. Any other value is reported as "ERROR".
                if (rs_dc != "" && rs_dc != "借" && rs_dc != "贷")
                {
                    return "ERROR";
                }
                if (rs_dc == "借")
                {
                    returnvalue = jietotaovalue;
                }
                if (rs_dc == "贷")
                {
                    returnvalue = daitotaovalue;
                }
                // Every path that gets here has assigned returnvalue in this call, because any
                // rs_dc other than "", "借" or "贷" has already returned "ERROR".
                return returnvalue;

            }
            catch (Exception)
            {
                // Any exception, including a missing argument, becomes the result "ERROR".
                return "ERROR";
            }
            finally
            {
            }
        }
    }


    /// <summary>
    /// 期间发生额
    /// </summary>
    public class FMTermSumValueFunctionInfo : FMTermSumFunctionInfo
    {
         
        public override string Name
        {
            get { return "FMTermSumValue"; }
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
        /// The base constructor sets the default range, but Evaluate replaces it on every call.
        /// </summary>
        public FMTermSumValueFunctionInfo(FMQueryParameters fmp) :
            base(fmp)
        {
            allCred = false;
        }

        public override object Evaluate(object[] args)
        {
            // Clears any side left from an earlier call so the net figure is returned. The range
            // comes from the query parameters.
            rs_dc = "";
            rqbegin = FMQueryparameters.RqBegin;
            rqend = FMQueryparameters.RqEnd;
            return base.Evaluate(args);
        }
    }

    /// <summary>
    /// 期间发生额
    /// </summary>
    public class FMTermSumValue2FunctionInfo : FMTermSumFunctionInfo
    {

        public override string Name
        {
            get { return "FMTermSumValue2"; }
        }
        public override int MaxArgs
        {
            get { return 3; }
        }
        public override int MinArgs
        {
            get { return 3; }
        }

        public FMTermSumValue2FunctionInfo(FMQueryParameters fmp) :
            base(fmp)
        {
            allCred = false;
        }


        public override object Evaluate(object[] args)
        {
            rs_dc = "";
            // The arguments are read as subject, start, end. A seven-character start gets "-01"
            // and a seven-character end gets "-33"; other lengths are used as given.
            rqbegin = Convert.ToString(args[1]);
            rqend = Convert.ToString(args[2]);
            if (rqbegin.Length == 7)
            {
                rqbegin = rqbegin + "-01";
            }
            if (rqend.Length == 7)
            {
                rqend += "-33";
            }
            return base.Evaluate(args);
        }
    }

    /// <summary>
    /// 区分方向计算期间发生额
    /// </summary>
    public class FMTermDcSumValueFunctionInfo : FMTermSumFunctionInfo
    {
         
        public override string Name
        {
            get { return "FMTermDcSumValue"; }
        }
        public override int MaxArgs
        {
            get { return 2; }
        }
         public override int MinArgs
        {
            get { return 2; }
        }

        public FMTermDcSumValueFunctionInfo(FMQueryParameters fmp) :
            base(fmp) 
         {
             allCred = false;
         }
        public override object Evaluate(object[] args)
        {
            // The arguments are read as subject, then side. The side is passed through unchanged,
            // so any value other than "借", "贷" or an empty string makes the base return "ERROR".
            rs_dc = Convert.ToString(args[1]);
            rqbegin = FMQueryparameters.RqBegin;
            rqend = FMQueryparameters.RqEnd;
            return base.Evaluate(args);
        }
    }

    /// <summary>
    /// 累计区分方向计算期间发生额
    /// </summary>
    public class FMTermDcSumValue2FunctionInfo : FMTermSumFunctionInfo
    {
       
        public override string Name
        {
            get { return "FMTermDcSumValue2"; }
        }
        public override int MaxArgs
        {
            get { return 4; }
        }
       public override int MinArgs
        {
            get { return 4; }
        }

        public FMTermDcSumValue2FunctionInfo(FMQueryParameters fmp) :
            base(fmp) 
         {
             allCred = false;
         }

        public override object Evaluate(object[] args)
        {
            // The arguments are read in the order subject, side, start, end, with the same
            // seven-character suffix rule as FMTermSumValue2.
            rs_dc = Convert.ToString(args[1]);
            rqbegin = Convert.ToString(args[2]);
            if (rqbegin.Length == 7)
            {
                rqbegin += "-01";
            }
            rqend = Convert.ToString(args[3]);
            if (rqend.Length == 7)
            {
                rqend += "-33";
            }

            return base.Evaluate(args);
        }

    }

}

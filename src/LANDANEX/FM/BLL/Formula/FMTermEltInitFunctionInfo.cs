/*
 * Evaluates report formula functions that return a subject's balance as of a start date, filtered
 * by an auxiliary element. The shared Evaluate picks the balance direction from the subject code's
 * first digit and checks that the subject exists. It then sums the subject's element opening
 * balances, adds the voucher amounts made before rqbegin, and returns the net figure or "ERROR".
 * Each subclass only sets rqbegin and the element field code and value from its arguments, then
 * calls that shared Evaluate. Results and intermediate values are kept in public fields that every
 * call overwrites.
 */
using System;
using System.Linq;
using System.Data;
namespace LANDANEX.FM.BLL.Formula
{
    /// <summary>
    /// 按辅助要素取科目期初余额
    /// </summary>
    public class FMTermEltInitFunctionInfo : FMFormulaEltBaseFunctionInfo
    {
        public string dc = "";
        public string initdc = "";
        public string yeardc = "";

        /// <summary>
        /// Intermediate and final figures of the last Evaluate; each call overwrites them, so an
        /// instance holds only its most recent result.
        /// </summary>
        public decimal initvalue = 0;
        public decimal daitotaovalue = 0;
        public decimal jietotaovalue = 0;
        public decimal sumtoallvalue = 0;
        public decimal returnvalue = 0;

        /// <summary>
        /// Exclusive upper bound on voucher MAKEDATE, compared as a string; subclasses replace it
        /// before calling the shared Evaluate.
        /// </summary>
        public string rqbegin = "";

        public bool allCred = false;

        public FMTermEltInitFunctionInfo()
        {
            allCred = false;
        }

        public FMTermEltInitFunctionInfo(FMQueryParameters fmp)
            : base(fmp)
        {
            allCred = false;
            //会计月开始日期
            rqbegin = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctTerm + "-01";
        }


        /// <summary>
        /// Reads only args[0], the subject code. Returns 0 for an empty code and "ERROR" when the
        /// subject is missing, a query yields no row, or anything throws. Otherwise it returns a
        /// decimal.
        /// </summary>
        public override object Evaluate(object[] args)
        {
            try
            {
                string subjcode = Convert.ToString(args[0]);

                allCred = FMQueryparameters.AllCred;

                if (subjcode == null || subjcode == "")
                {
                    return 0;
                }


                // Codes starting with 1 or 5 are treated as debit-normal and all others as
                // credit-normal; for example 1001 gets 借 and 2202 gets 贷.
                if (subjcode.StartsWith("1") || subjcode.StartsWith("5"))
                {
                    dc = "借";
                }
                else
                {
                    dc = "贷";

                }

                // Single quotes are doubled so each value stays inside its quoted SQL literal.
                string safeSubjcode = subjcode.Replace("'", "''");
                string safeRqbegin = (rqbegin ?? "").Replace("'", "''");

                int acctid = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
                //检查科目是否存在
                string strsql = string.Format("select * from {0}t_fmsubject where acctid={2} and subjcode='{1}'"
                   , FMBaseDAO.Schema, safeSubjcode, acctid);
                // This query only checks that the subject exists; its rows are not used further.
                System.Data.DataTable dt = FMBaseDAO.SelectDataBySQL(strsql);
                if (dt == null || dt.Rows.Count == 0)
                {
                    return "ERROR";
                }



                //取得科目期初值
                //与科目期初借贷方向不一致的，要用负数加
                strsql = string.Format(@"select nvl(sum(case when blcdc='{3}' then blcvalue else -blcvalue end),0) INITVALUE,'{3}' INITDC
                                         from {0}t_fmsubjeltinitblc i,{0}t_fmsubject s
                                    where s.acctid={2}  and i.subjid=s.subjid 
                                          and  subjcode like '{1}%' and {4} ", FMBaseDAO.Schema, safeSubjcode,acctid,dc,GetEltFilterSql());
                // The like '{1}%' match also takes in child subjects. For example, with direction
                // 借, rows of 借 800 and 贷 300 give 500; with no matching rows nvl returns 0.
                dt = FMBaseDAO.SelectDataBySQL(strsql);

                if (dt == null || dt.Rows.Count == 0)
                {
                    return "ERROR";
                }

                if (dt.Rows[0]["INITDC"].ToString() == dc)
                {
                    initvalue = Convert.ToDecimal(dt.Rows[0]["INITVALUE"]);
                }
                else
                {
                    initvalue = 0 - Convert.ToDecimal(dt.Rows[0]["INITVALUE"]);
                }


                strsql = string.Format(@"select nvl(sum(case when dc='借' then FUNDS else 0 end),0) as JIETOTAL, 
                                nvl(sum(case when dc='贷' then FUNDS else 0 end),0) as DAITOTAL  
                                from {0}v_fmcredense  
                         where acctid={2} and subjcode like '{1}%' and 
                               MAKEDATE<'{3}' and {4} ", FMBaseDAO.Schema, safeSubjcode, acctid, safeRqbegin, GetEltFilterSql());

                // The status condition is appended after the element filter, so it joins the WHERE
                // clause with and.
                if (!allCred)
                {
                    //取已过账的数据
                    strsql += " and CREDSTATUS=3";

                }


                dt = FMBaseDAO.SelectDataBySQL(strsql);

                if (dt == null || dt.Rows.Count == 0)
                {
                    return "ERROR";
                }

                daitotaovalue = Convert.ToDecimal(dt.Rows[0]["DAITOTAL"]);
                jietotaovalue = Convert.ToDecimal(dt.Rows[0]["JIETOTAL"]);

                // Example: for 借 with jie 500, dai 200 and opening 1000 the result is 1300; for 贷
                // with dai 300, jie 100 and opening 50 it is 250.
                if (dc == "借")
                {
                    //(借方合计增加值－贷方合计增加值)+权责年初数（或计算期初数）
                    sumtoallvalue = jietotaovalue - daitotaovalue + initvalue;
                }
                else
                {
                    //(贷方合计增加值－借方合计增加值)+权责年初数（或计算期初数）
                    sumtoallvalue = daitotaovalue - jietotaovalue + initvalue;
                }

                returnvalue = sumtoallvalue;

                return returnvalue;

            }
            catch (Exception )
            {
                return "ERROR";
            }
        }

        public override string Name
        {
            get
            {
                return "FMTermEltInit";
            }
        }

        /// <summary>
        /// Only args[0] is read by this Evaluate; subclasses use the further positions.
        /// </summary>
        public override int MaxArgs
        {
            get
            {
                return 3;
            }
        }

        public override int MinArgs
        {
            get
            {
                return 1;
            }
        }
    }

    public class FMTermEltInitValueFunctionInfo : FMTermEltInitFunctionInfo
    {
        public override string Name
        {
            get
            {
                return "FMTermEltInitValue";
            }
        }

        public override int MaxArgs
        {
            get
            {
                return 3;
            }
        }

        public override int MinArgs
        {
            get
            {
                return 3;
            }
        }
        /// <summary>
        /// Chains to the parameterless base constructor, so rqbegin starts empty; Evaluate sets it
        /// from the query parameters.
        /// </summary>
        public FMTermEltInitValueFunctionInfo(FMQueryParameters fmqueryparameters)
        {
            mFMQueryParameters = fmqueryparameters;
        }


        /// <summary>
        /// Expects subject code, element field code and element value; the start date comes from
        /// the query parameters, not the arguments.
        /// </summary>
        public override object Evaluate(object[] args)
        {
            rqbegin = FMQueryparameters.RqBegin;
            FieldCode = Convert.ToString(args[1]);
            FiledValue = Convert.ToString(args[2]);

            return base.Evaluate(args);


        }
    }

    public class FMTermEltInitValue2FunctionInfo : FMTermEltInitFunctionInfo
    {
        public override string Name
        {
            get
            {
                return "FMTermEltInitValue2";
            }
        }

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
                return 4;
            }
        }
        public FMTermEltInitValue2FunctionInfo(FMQueryParameters fmqueryparameters)
        {
            mFMQueryParameters = fmqueryparameters;
        }


        /// <summary>
        /// Expects subject code, start date, element field code and element value, in that order.
        /// </summary>
        public override object Evaluate(object[] args)
        {
            rqbegin = Convert.ToString(args[1]);
            FieldCode = Convert.ToString(args[2]);
            FiledValue = Convert.ToString(args[3]);

            // A seven-character month value gets "-01" appended, so it becomes the first day of
            // that month before the string date comparison.
            if (rqbegin.Length == 7)
            {
                rqbegin += "-01";
            }

            return base.Evaluate(args);


        }


    }

    /// <summary>
    /// 按辅助要素取科目年初余额：只取辅助核算期初余额，不计凭证（FMSubjEltInitValue('科目', '核算列', '核算项')）
    /// </summary>
    public class FMSubjectEltInitFunctionInfo : FMTermEltInitFunctionInfo
    {
        public override string Name
        {
            get { return "FMSubjEltInit"; }
        }

        public override int MaxArgs
        {
            get { return 3; }
        }

        public override int MinArgs
        {
            get { return 3; }
        }

        public override object Evaluate(object[] args)
        {
            //没有日期早于空串，凭证发生额为零
            rqbegin = "";
            FieldCode = Convert.ToString(args[1]);
            FiledValue = Convert.ToString(args[2]);
            return base.Evaluate(args);
        }
    }

    /// <summary>
    /// Shares the three-argument Evaluate with an empty rqbegin; only the function name and the
    /// constructor that stores the query parameters differ.
    /// </summary>
    public class FMSubjEltInitValueFunctionInfo : FMSubjectEltInitFunctionInfo
    {
        public override string Name
        {
            get { return "FMSubjEltInitValue"; }
        }

        public FMSubjEltInitValueFunctionInfo(FMQueryParameters fmqueryparameters)
        {
            mFMQueryParameters = fmqueryparameters;
        }
    }
}

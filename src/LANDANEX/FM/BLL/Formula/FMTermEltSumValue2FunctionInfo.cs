/*
 * Variant of the term sum that takes its date range and filter field from the call, requiring all
 * five args: subject code, begin, end, FieldCode and FiledValue. Evaluate clears rs_dc so the base
 * returns the net balance, then delegates to it.
 */
using System;
using LANDANEX.FM.DAL;
using LANDANEX.Framework;

namespace LANDANEX.FM.BLL.Formula
{
    public class FMTermEltSumValue2FunctionInfo : FMTermEltSumFunctionInfo
    {
        public override string Name
        {
            get
            {
                return "FMTermEltSumValue2";
            }
        }

        public override int MaxArgs
        {
            get
            {
                return 5;
            }
        }

        public override int MinArgs
        {
            get
            {
                return 5;
            }
        }

        public FMTermEltSumValue2FunctionInfo(FMQueryParameters fmp)
            : base(fmp)
        {
            allCred = false;
        }

        public override object Evaluate(object[] args)
        {
            rs_dc = "";
            rqbegin = Convert.ToString(args[1]);
            rqend = Convert.ToString(args[2]);
            FieldCode = Convert.ToString(args[3]);
            FiledValue = Convert.ToString(args[4]);
            // A 7-character bound gets the same -01 or -33 suffix that the base constructor adds
            // to AcctTerm; bounds of other lengths pass through unchanged.
            if (rqbegin.Length == 7)
            {
                rqbegin = rqbegin + "-01";
            }
            if (rqend.Length == 7)
            {
                rqend = rqend + "-33";
            }
            return base.Evaluate(args);
        }
    }
}

/*
 * Variant taking exactly three args: subject code, FieldCode and FiledValue. The date range is
 * read from FMQueryparameters.RqBegin and RqEnd on each call, and rs_dc is cleared so the base
 * returns the net balance.
 */
using System;
using LANDANEX.FM.DAL;
using LANDANEX.Framework;

namespace LANDANEX.FM.BLL.Formula
{
    public class FMTermEltSumValueFunctionInfo : FMTermEltSumFunctionInfo
    {
        public override string Name
        {
            get
            {
                return "FMTermEltSumValue";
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

        public FMTermEltSumValueFunctionInfo(FMQueryParameters fmp)
            : base(fmp)
        {
            allCred = false;
        }

        public override object Evaluate(object[] args)
        {
            rs_dc = "";
            rqbegin = FMQueryparameters.RqBegin;
            rqend = FMQueryparameters.RqEnd;
            //第二参数  
            this.FieldCode = Convert.ToString(args[1]);
            this.FiledValue = Convert.ToString(args[2]);
            // args is passed on whole, and the base reads only args[0], as the subject code.
            return base.Evaluate(args);
        }
    }
}

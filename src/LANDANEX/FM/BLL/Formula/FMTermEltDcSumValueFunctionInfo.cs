/*
 * Provides two calc-engine formula functions that fill the inherited summing function's query
 * fields (voucher side, date range, field code and field value) from their arguments and then hand
 * evaluation to the base Evaluate. FMTermEltDcSumValue takes exactly four arguments and takes its
 * date range from the inherited FMQueryparameters. FMTermEltDcSumValue2 takes exactly six
 * arguments and reads the date range from them, widening month-only values.
 */
using System;
using FarPoint.CalcEngine;

using LANDANEX.FM.BLL;
namespace LANDANEX.FM.BLL.Formula
{
    public class FMTermEltDcSumValueFunctionInfo:FMTermEltSumFunctionInfo
    {
        public override string Name
        {
            get
            {
                return "FMTermEltDcSumValue";
            }
        }
        public override int MaxArgs
        {
            get
            {
                return  4;
            }
        }
        public override int MinArgs
        {
            get
            {
                return 4;
            }
        }
        public FMTermEltDcSumValueFunctionInfo(FMQueryParameters fmp)
            : base(fmp)
        {
            allCred = false;    //表示单独查询当前规则
        }
        public override object Evaluate(object[] args)
        {

            // Arguments are read by position: 1 is the voucher-side value, 2 the field code and 3
            // the field value, while both range ends come from the shared query parameters rather
            // than the formula.
            rs_dc      =System.Convert.ToString(args[1]);      
            rqbegin    =FMQueryparameters.RqBegin;
            rqend      =FMQueryparameters.RqEnd;
            FieldCode  =System.Convert.ToString(args[2]);
            FiledValue =System.Convert.ToString(args[3]);
            return base.Evaluate(args);
        }
    }

    public class FMTermEltDcSumValue2FunctionInfo : FMTermEltSumFunctionInfo
    {
        public override string Name
        {
            get
            {
                return "FMTermEltDcSumValue2";
            }
        }
        public override int MaxArgs
        {
            get
            {
                return 6;
            }
        }
        public override int MinArgs
        {
            get
            {
                return 6;
            }
        }
        public FMTermEltDcSumValue2FunctionInfo(FMQueryParameters fmp)
            : base(fmp)
        {
            allCred = false;    //表示单独查询当前规则
        }
        public override object Evaluate(object[] args)
        {

            rs_dc = System.Convert.ToString(args[1]);
            rqbegin = System.Convert.ToString(args[2]);
            rqend = System.Convert.ToString(args[3]);
            FieldCode = System.Convert.ToString(args[4]);
            FiledValue = System.Convert.ToString(args[5]);
            // A seven-character value is treated as year-month. The begin value gets '-01'
            // appended, giving a year-month-day string, and the end value gets '-33' appended;
            // longer values pass through unchanged.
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

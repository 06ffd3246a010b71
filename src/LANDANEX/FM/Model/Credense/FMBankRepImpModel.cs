/*
 * Carries imported bank daily reports and their item lines, plus two small choice objects for
 * report level and scope. Each of the three display classes overrides ToString, so a list or combo
 * box bound to them shows the code or name. Item amounts are double, unlike the decimal amounts
 * used by vouchers, so they need converting before they are written into a voucher entry.
 */
using System;
using System.Collections.Generic;

namespace LANDANEX.FM.Model.Credense.BankImp
{
    /// <summary>
    /// 银行日报（t_fmbankrepimp）；列表中显示报表号
    /// </summary>
    [Serializable]
    public class FMBankRepImpModel
    {
        public int REPORTID { get; set; }
        public string REPORTCODE { get; set; }
        public string REPORTDATE { get; set; }
        public int RLEVEL { get; set; }
        public int RPART { get; set; }
        public int MAKER { get; set; }
        public int ISCRED { get; set; }
        public int CREDID { get; set; }
        /// <summary>是否当前显示的日报（按界面上调整后的借方生成凭证）</summary>
        public bool CREADFROMJM { get; set; }
        public List<FMBankRepImpItemModel> FmBankRepImpItemList { get; set; }

        public override string ToString()
        {
            return REPORTCODE;
        }
    }

    /// <summary>
    /// 银行日报明细（t_fmbankrepimpitem）：科目、科目金额、现金金额
    /// </summary>
    [Serializable]
    public class FMBankRepImpItemModel
    {
        public int SUBJID { get; set; }
        public int ITEMNO { get; set; }
        /// <summary>
        /// FUNDS is the subject amount and AMOUNT is the cash amount.
        /// </summary>
        public double FUNDS { get; set; }
        public double AMOUNT { get; set; }
    }

    /// <summary>日报级次</summary>
    public class RLevelModel
    {
        /// <summary>
        /// Both values are set here, but the setters stay public, so they can change later.
        /// </summary>
        public RLevelModel(int id, string name)
        {
            RLevelId = id;
            RLevelName = name;
        }

        public int RLevelId { get; set; }
        public string RLevelName { get; set; }

        public override string ToString()
        {
            return RLevelName;
        }
    }

    /// <summary>日报范围</summary>
    public class RPartModel
    {
        public RPartModel(int id, string name)
        {
            RPartId = id;
            RPartName = name;
        }

        public int RPartId { get; set; }
        public string RPartName { get; set; }

        public override string ToString()
        {
            return RPartName;
        }
    }
}

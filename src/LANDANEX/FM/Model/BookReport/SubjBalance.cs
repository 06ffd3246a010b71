/*
 * Carries one subject's balance at a cut-off date. CloseBalance extends OpenBalance, so the
 * closing balance has the same direction and amount plus debit and credit running totals.
 */
using System;

namespace LANDANEX.FM.Model.BookReport
{
    /// <summary>
    /// 科目在截止日的余额：期初（方向、金额）与期末（方向、金额、借方与贷方累计）
    /// </summary>
    [Serializable]
    public class SubjBalance
    {
        public int SubjID { get; set; }
        public OpenBalance OpenBlc { get; set; }
        public CloseBalance CloseBlc { get; set; }
    }

    [Serializable]
    public class OpenBalance
    {
        /// <summary>
        /// Direction text for BlcValue; the amount itself carries no sign.
        /// </summary>
        public string DC { get; set; }
        public decimal BlcValue { get; set; }
    }

    [Serializable]
    public class CloseBalance : OpenBalance
    {
        public decimal DebtAddup { get; set; }
        public decimal CrdtAddup { get; set; }
    }
}

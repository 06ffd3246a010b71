/*
 * Names the ACCTPROP item ID that marks electronic direct-payment ledgers.
 */
namespace LANDANEX.FM.Model.Account
{
    /// <summary>
    /// 账套性质（ACCTPROP）中自有资金付款账户要分的一种：电子直接支付的账套取直接支付银行账户
    /// </summary>
    public enum EnumAcctProp
    {
        电子直接支付 = 243
    }
}

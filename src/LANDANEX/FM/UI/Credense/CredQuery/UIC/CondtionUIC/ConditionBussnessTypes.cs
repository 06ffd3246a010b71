namespace LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC
{
    /// <summary>
    /// Which record level a query condition applies to: voucher, voucher line or element.
    /// </summary>
    enum ConditionBussnessTypes
    {
        /// <summary>
        /// 凭证
        /// </summary>
        Credense = 0,
        /// <summary>
        /// 凭证分录
        /// </summary>
        CredenseItem = 1,
        /// <summary>
        /// 要素
        /// </summary>
        Element = 2
    }
}

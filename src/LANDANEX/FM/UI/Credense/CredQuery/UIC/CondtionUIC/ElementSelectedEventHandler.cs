namespace LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC
{
    /// <summary>
    /// 要素选取事件
    /// </summary>
    /// <param name="e"></param>
    public delegate void ElementSelectedEventHandler(ElementSelectedEventArgs e);
}

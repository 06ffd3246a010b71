namespace LANDANEX.FM.UI.BasicForm
{
    /// <summary>
    /// 用户要素状态
    /// </summary>
    enum UserElt
    {
        /// <summary>
        /// None, one or many elements for the user; the numeric values are explicit.
        /// </summary>
        None = 0, OneElt = 1, MultiElt = 2
    }
}

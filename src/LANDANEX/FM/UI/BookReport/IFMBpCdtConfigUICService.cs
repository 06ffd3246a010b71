namespace LANDANEX.FM.UI.BookReport
{
    /// <summary>
    /// Creates the configuration forms for a book report, chosen by the book type ID.
    /// </summary>
    interface IFMBpCdtConfigUICService
    {
        /// <summary>
        /// 根据账册类型标志创建相应配置窗口对象
        /// </summary>
        /// <param name="cdtid"></param>
        /// <returns></returns>
        LANDANEX.FM.UI.BookReport.Forms.BPCdtConfigForm CreateConfigForm(int cdtid);

        /// <summary>
        /// 根据账册绑定的科目表所属对象类型获取该科目表的相关信息
        /// </summary>
        /// <param name="cdtid"></param>
        /// <returns></returns>
        LANDANEX.FM.UI.BookReport.Forms.BPCdtAutoDefineForm CreateAutoDefineConfigForm(int cdtid);

        /// <summary>
        /// 根据账册类型标志创建相应配置窗口对象（包括账簿账册的科目类型）
        /// </summary>
        /// <param name="cdtid"></param>
        /// <param name="subjtype"></param>
        /// <returns></returns>
        LANDANEX.FM.UI.BookReport.Forms.BPCdtConfigForm CreateConfigForm(int cdtid, string subjtype);
    }
}

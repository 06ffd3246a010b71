namespace LANDANEX.FM.UI.BookReport.Forms
{
    /// <summary>
    /// 账表模板设置（手动勾选科目）；界面由其控制器 BPCdtConfigUIC 使用的控件组成，尚未写出
    /// </summary>
    public class BPCdtConfigForm : BPCdtBaseForm
    {
        public BPCdtConfigForm(int cdtid) : base(cdtid)
        {
        }

        public BPCdtConfigForm(int cdtid, string subjtype) : base(cdtid)
        {
            SubjType = subjtype;
        }
    }

    /// <summary>
    /// 账表模板设置（自动勾选多个科目）；界面由其控制器 BPCdtAutoDefineConfigUIC 使用的控件组成，尚未写出
    /// </summary>
    public class BPCdtAutoDefineForm : BPCdtBaseForm
    {
        public BPCdtAutoDefineForm(int cdtid) : base(cdtid)
        {
        }
    }
}

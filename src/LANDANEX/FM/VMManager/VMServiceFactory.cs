namespace LANDANEX.FM.VMManager
{
    /// <summary>
    /// 凭证（业务单据）定义服务工厂
    /// </summary>
    public static class VMServiceFactory
    {
        public static IVMService GetVMService()
        {
            // Each call builds a new VMService, and no instance is shared.
            return new VMService();
        }
    }
}

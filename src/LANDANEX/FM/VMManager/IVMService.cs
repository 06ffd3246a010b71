namespace LANDANEX.FM.VMManager
{
    /// <summary>
    /// 凭证（业务单据）定义服务
    /// </summary>
    public interface IVMService
    {
    }
}

using LANDANEX.FM.BLL;

namespace LANDANEX.FM.VMManager
{
    /// <summary>
    /// 凭证（业务单据）定义
    /// </summary>
    public class VMService : FMBaseBO, IVMService
    {
    }
}

using System.Collections.Generic;
using LANDANEX.FM.Model.OperateLog;

namespace LANDANEX.FM.BLL.OperateLog
{
    /// <summary>
    /// 操作日志服务
    /// </summary>
    public interface IFMOperateLogService : IFMManageService
    {
        List<FMOperateLogModel> FindOperateLogModelByMenuID(int acctId, int menuId);
    }
}

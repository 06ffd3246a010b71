using System.Collections.Generic;
using LANDANEX.FM.Model.OperateLog;

namespace LANDANEX.FM.BLL.OperateLog
{
    /// <summary>
    /// 操作日志（t_fmoperatelog）
    /// </summary>
    public class FMOperateLogBO : FMBaseBO, IFMOperateLogService
    {
        public List<FMOperateLogModel> FindOperateLogModelByMenuID(int acctId, int menuId)
        {
            return BaseDAO.SelectList<FMOperateLogModel>("select logid, acctid, menuid, userid, operatedate, operatelog from " + BaseDAO.Schema
                + "t_fmoperatelog where acctid=@p0 and menuid=@p1 order by operatedate, logid", acctId, menuId);
        }
    }
}

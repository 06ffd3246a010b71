using System.Collections.Generic;
using LANDANEX.FM.Model.BookReport;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 账表查询模板（t_fmbpcdtconfig）
    /// </summary>
    public interface IFMBpCdtConfigService : IFMManageService
    {
        List<FMBpCdtConfigModel> FindConfigListByAcctIdMenuId(int acctId, int userId, int menuId, ref string parentMenuId);

        List<FMBpCdtConfigModel> FindConfigListByAcctIdMenuId(int acctId, int menuId, ref string errMsg);

        FMBpCdtConfigModel FindByCdtId(int cdtId, ref string errMsg);

        bool DeleteFMBpCdtConfig(int cdtId, ref string errMsg);
    }
}

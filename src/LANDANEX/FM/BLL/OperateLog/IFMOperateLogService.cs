/*
 * Declares the operation-log service that FMOperateLogBO implements. It has one listing by account
 * and menu, and three SaveOperateInfo overloads: a single credential with an action word, a batch
 * by target status, and an opening-balance change.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.CAUser;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.Model.OperateLog;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.OperateLog
{
    /// <summary>
    /// 操作日志服务
    /// </summary>
    public interface IFMOperateLogService : IFMManageService
    {
        List<FMOperateLogModel> FindOperateLogModelByMenuID(int acctId, int menuId);

        void SaveOperateInfo(int acctId, int menuId, CAUserModel user, string operate, FMCredenseModel credense);

        void SaveOperateInfo(int acctId, int menuId, CAUserModel user, int targetStatus, List<FMCredenseModel> credenses);

        /// <summary>
        /// 期初余额的修改
        /// </summary>
        void SaveOperateInfo(int acctId, int menuId, CAUserModel user, FMSubjectBlcModel subject);
    }
}

/*
 * Writes and lists the operation log, kept per account and menu in t_fmoperatelog. Each public
 * SaveOperateInfo overload composes a readable text and passes it to the private Save, which
 * inserts one row stamped with the current local time. The batch overload loops over the
 * single-credential overload, so it costs one type lookup and one insert per credential.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.CAUser;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.Model.OperateLog;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.OperateLog
{
    /// <summary>
    /// 操作日志（t_fmoperatelog）
    /// </summary>
    public class FMOperateLogBO : FMBaseBO, IFMOperateLogService
    {
        public List<FMOperateLogModel> FindOperateLogModelByMenuID(int acctId, int menuId)
        {
            // operatedate is stored as yyyy-MM-dd HH:mm:ss text, so ordering by it is
            // chronological. logid breaks ties between entries written within the same second.
            return BaseDAO.SelectList<FMOperateLogModel>("select logid, acctid, menuid, userid, operatedate, operatelog from " + BaseDAO.Schema
                + "t_fmoperatelog where acctid=@p0 and menuid=@p1 order by operatedate, logid", acctId, menuId);
        }

        /// <summary>
        /// 凭证操作："新建 凭证：收字第3号（2026-07）"
        /// </summary>
        public void SaveOperateInfo(int acctId, int menuId, CAUserModel user, string operate, FMCredenseModel credense)
        {
            // A null result concatenates as empty text, so the entry is still written without a
            // type character.
            object typeName = BaseDAO.ExecuteScalar("select credtypechar from " + BaseDAO.Schema + "t_fmcredtype where credtypeid=@p0", credense.CREDTYPEID);
            Save(acctId, menuId, user, operate + " 凭证：" + typeName + "字第" + credense.CREDNO + "号（" + credense.ACCTTERM + "）");
        }

        /// <summary>
        /// 批处理：目标状态 2 为批审核或批销账，1 批销审，3 批记账（由原状态区分）
        /// </summary>
        public void SaveOperateInfo(int acctId, int menuId, CAUserModel user, int targetStatus, List<FMCredenseModel> credenses)
        {
            string[] names = { "", "批销审", "批审核", "批记账" };
            foreach (FMCredenseModel credense in credenses)
            {
                // Target 2 reads as 批销账 only for a credential whose current status is 3. For
                // example, target 2 on a status-1 credential logs 批审核, and target 3 logs 批记账.
                string name = targetStatus == 2 && credense.CREDSTATUS == 3 ? "批销账" : names[targetStatus];
                SaveOperateInfo(acctId, menuId, user, name, credense);
            }
        }

        /// <summary>
        /// 期初余额："期初余额 [1001]现金：借 100.00"
        /// </summary>
        public void SaveOperateInfo(int acctId, int menuId, CAUserModel user, FMSubjectBlcModel subject)
        {
            Save(acctId, menuId, user, "期初余额 " + subject + "：" + subject.INITDC + " " + subject.INITVALUE.ToString("0.00"));
        }

        private void Save(int acctId, int menuId, CAUserModel user, string text)
        {
            // A null user is logged with user ID 0.
            BaseDAO.ExecuteSQL("insert into " + BaseDAO.Schema + "t_fmoperatelog (acctid, menuid, userid, operatedate, operatelog) values (@p0, @p1, @p2, @p3, @p4)",
                acctId, menuId, user == null ? 0 : user.UserID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), text);
        }
    }
}

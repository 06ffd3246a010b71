/*
 * Hands recovery the saved item mappings of one type for the restored account's ACCTID, by
 * delegating unchanged to the inherited GetZtCvItemList.
 */
using System.Data;

namespace LANDANEX.FM.DAL.Account
{
    /// <summary>
    /// 账套恢复时辅助核算的对应（按恢复出的新账套 ACCTID）
    /// </summary>
    public class OraAccountBackUpAndRecoveryDAO : CvMapDAO
    {
        /// <summary>
        /// 一个类型已保存的项对应（含 REFID）
        /// </summary>
        public DataTable GetAllAstItemList(int acctId, string ztCode, string astCode)
        {
            return GetZtCvItemList(acctId, ztCode, astCode);
        }
    }
}

using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套备份与恢复
    /// </summary>
    public interface IFMAccountExpAndImpService : IFMManageService
    {
        /// <summary>
        /// 把账套的数据写入加密的压缩文件（data\T_*.xml）
        /// </summary>
        bool BackUpAccount(FMSysAcctModel acctInfo, string file, ref string errMsg);

        /// <summary>
        /// 从备份文件恢复为新账套（ACCTID、ACCTCODE 取自模型）
        /// </summary>
        bool RecoveryAccount(FMSysAcctModel acctInfo, string file, ref string errMsg);
    }
}

using System.Collections.Generic;
using LANDANEX.FM.VMManager.Model;

namespace LANDANEX.FM.VMManager
{
    /// <summary>
    /// 凭证（业务单据）定义服务
    /// </summary>
    public interface IVMService
    {
        /// <summary>
        /// Only these three lookups by voucher id are on the interface. The "get all" queries exist
        /// only on VMService.
        /// </summary>
        VmVoucherDefine GetSingleVoucherDefineByID(int voucherId);
        List<VmVoucherMainShow> GetVoucherMainShow(int voucherId);
        List<VmVoucherDetailCfg> GetVoucherDetailConfig(int voucherId);
    }
}

using System.Collections.Generic;
using LANDANEX.FM.VMManager.Model;

namespace LANDANEX.FM.VMManager.BLL
{
    /// <summary>
    /// These are static wrappers that build a new VMService per call. They also reach the two "get
    /// all" queries, which IVMService lacks.
    /// </summary>
    public static class VmVoucherDefineBLL
    {
        public static VmVoucherDefine GetSingleVoucherDefineByID(int voucherId)
        {
            return new VMService().GetSingleVoucherDefineByID(voucherId);
        }

        public static List<VmVoucherDefine> GetAllVmVoucherDefine()
        {
            return new VMService().GetAllVmVoucherDefine();
        }
    }

    public static class VmVoucherTypeBLL
    {
        public static List<VmVoucherType> GetAllVoucherType()
        {
            return new VMService().GetAllVoucherType();
        }
    }
}

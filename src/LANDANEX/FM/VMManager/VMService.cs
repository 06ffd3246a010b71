using System.Collections.Generic;
using LANDANEX.FM.BLL;
using LANDANEX.FM.VMManager.Model;

namespace LANDANEX.FM.VMManager
{
    /// <summary>
    /// 凭证（业务单据）定义：宿主的 t_vmvouchertype / t_vmvoucherdefine / t_vmvouchermainshow / t_vmvoucherdetailcfg
    /// </summary>
    public class VMService : FMBaseBO, IVMService
    {
        /// <summary>
        /// This string ends in "from " so that each query can append BaseDAO.Schema and a table
        /// name. The single-record and list queries share it.
        /// </summary>
        private const string DefineColumns = "select voucherid, vouchertypeid, vouchercode, vouchername, voucherstyle, vouchermaintable, voucherdetailtable from ";

        public VmVoucherDefine GetSingleVoucherDefineByID(int voucherId)
        {
            // The id is passed as the parameter @p0 and is not concatenated into the SQL text.
            return BaseDAO.SelectFirst<VmVoucherDefine>(DefineColumns + BaseDAO.Schema + "t_vmvoucherdefine where voucherid=@p0", voucherId);
        }

        public List<VmVoucherDefine> GetAllVmVoucherDefine()
        {
            return BaseDAO.SelectList<VmVoucherDefine>(DefineColumns + BaseDAO.Schema + "t_vmvoucherdefine order by vouchercode");
        }

        public List<VmVoucherType> GetAllVoucherType()
        {
            return BaseDAO.SelectList<VmVoucherType>("select vouchertypeid, vouchertypecode, vouchertypename, apptypeid from " + BaseDAO.Schema + "t_vmvouchertype order by vouchertypecode");
        }

        public List<VmVoucherMainShow> GetVoucherMainShow(int voucherId)
        {
            // The rows are ordered by orderno, but orderno is not selected, so that order survives
            // only as the position in the list.
            return BaseDAO.SelectList<VmVoucherMainShow>("select voucherid, columnid from " + BaseDAO.Schema + "t_vmvouchermainshow where voucherid=@p0 order by orderno", voucherId);
        }

        public List<VmVoucherDetailCfg> GetVoucherDetailConfig(int voucherId)
        {
            // The order is by orderno, the same as the main-show query, and only the list position
            // keeps it.
            return BaseDAO.SelectList<VmVoucherDetailCfg>("select voucherid, columnid from " + BaseDAO.Schema + "t_vmvoucherdetailcfg where voucherid=@p0 order by orderno", voucherId);
        }
    }
}

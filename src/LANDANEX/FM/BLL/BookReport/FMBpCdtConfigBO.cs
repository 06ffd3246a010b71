using System.Collections.Generic;
using LANDANEX.FM.Model.BookReport;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 账表查询模板：每个用户在每个菜单下各有自己的模板
    /// </summary>
    public class FMBpCdtConfigBO : FMBaseBO, IFMBpCdtConfigService
    {
        private const string Select = "select cdtid, acctid, userid, isdefault, rpname, eltcode from ";

        public List<FMBpCdtConfigModel> FindConfigListByAcctIdMenuId(int acctId, int userId, int menuId, ref string parentMenuId)
        {
            return BaseDAO.SelectList<FMBpCdtConfigModel>(Select + BaseDAO.Schema + "t_fmbpcdtconfig where acctid=@p0 and userid=@p1 and menuid=@p2 order by cdtid", acctId, userId, menuId);
        }

        /// <summary>账套在菜单下所有用户的模板</summary>
        public List<FMBpCdtConfigModel> FindConfigListByAcctIdMenuId(int acctId, int menuId, ref string errMsg)
        {
            return BaseDAO.SelectList<FMBpCdtConfigModel>(Select + BaseDAO.Schema + "t_fmbpcdtconfig where acctid=@p0 and menuid=@p1 order by cdtid", acctId, menuId);
        }

        public FMBpCdtConfigModel FindByCdtId(int cdtId, ref string errMsg)
        {
            List<FMBpCdtConfigModel> list = BaseDAO.SelectList<FMBpCdtConfigModel>(Select + BaseDAO.Schema + "t_fmbpcdtconfig where cdtid=@p0", cdtId);
            if (list.Count == 0)
            {
                errMsg = "模板不存在！";
                return null;
            }
            return list[0];
        }

        /// <summary>删除模板及其科目</summary>
        public bool DeleteFMBpCdtConfig(int cdtId, ref string errMsg)
        {
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmbpcdtsubject where cdtid=@p0", cdtId);
            if (BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmbpcdtconfig where cdtid=@p0", cdtId) == 0)
            {
                errMsg = "模板不存在！";
                return false;
            }
            return true;
        }
    }
}

using System.Collections.Generic;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套（t_fmsysacct）
    /// </summary>
    public class FMAccountBO : FMBaseBO, IFMAccountService
    {
        public FMSysAcctModel FindAccount(int acctId)
        {
            List<FMSysAcctModel> list = BaseDAO.SelectList<FMSysAcctModel>("select * from " + BaseDAO.Schema + "t_fmsysacct where acctid=@p0", acctId);
            return list.Count == 0 ? null : list[0];
        }
    }
}

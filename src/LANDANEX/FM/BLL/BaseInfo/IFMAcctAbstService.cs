/*
 * Declares the summary-text service: listing by account, lookup by id, create, update and delete
 * reporting failures through msg, and placeholder expansion of a summary template against any
 * model.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.BaseInfo;

namespace LANDANEX.FM.BLL.BaseInfo
{
    /// <summary>
    /// 摘要服务
    /// </summary>
    public interface IFMAcctAbstService : IFMManageService
    {
        List<FMAcctAbstModel> FindByAcctId(int acctId);

        FMAcctAbstModel FindByAbstID(int abstId);

        bool Create(FMAcctAbstModel model, out string msg);

        bool Update(FMAcctAbstModel model, out string msg);

        bool Delete(int abstId, out string msg);

        string GetAcctAbst<T>(T model, string abst);
    }
}

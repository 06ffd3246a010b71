/*
 * Lists, adds, updates and deletes an account's voucher types. Delete first refuses types that are
 * already used by vouchers in the same account.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.Credense.CredType;

namespace LANDANEX.FM.BLL.Credense.CredType
{
    /// <summary>
    /// 凭证类型服务
    /// </summary>
    public interface IFMCredTypeService : IFMManageService
    {
        List<FMCredTypeModel> Select(int acctId);

        bool Add(FMCredTypeModel model);

        bool Update(FMCredTypeModel model);

        bool Delete(int acctId, int credTypeId, ref string errMsg);
    }

    /// <summary>
    /// 凭证类型（t_fmcredtype），按编码排列：上移/下移交换两行的名称与 ID，编码留在原位
    /// </summary>
    public class FMCredTypeBO : FMBaseBO, IFMCredTypeService
    {
        public List<FMCredTypeModel> Select(int acctId)
        {
            // Ordered by code, with the ID breaking ties.
            return BaseDAO.SelectList<FMCredTypeModel>("select credtypeid, acctid, credtypecode, credtypename, credtypechar from " + BaseDAO.Schema
                + "t_fmcredtype where acctid=@p0 order by credtypecode, credtypeid", acctId);
        }

        public bool Add(FMCredTypeModel model)
        {
            // returning fills the new CREDTYPEID into the model.
            model.CREDTYPEID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + BaseDAO.Schema + "t_fmcredtype (acctid, credtypecode, credtypename, credtypechar)"
                + " values (@p0, @p1, @p2, @p3) returning credtypeid", model.ACCTID, model.CREDTYPECODE, model.CREDTYPENAME, model.CREDTYPECHAR));
            return true;
        }

        public bool Update(FMCredTypeModel model)
        {
            // Returns false when no type has this ID.
            return BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmcredtype set credtypecode=@p1, credtypename=@p2, credtypechar=@p3 where credtypeid=@p0",
                model.CREDTYPEID, model.CREDTYPECODE, model.CREDTYPENAME, model.CREDTYPECHAR) > 0;
        }

        /// <summary>
        /// 已有凭证使用的类型不能删除
        /// </summary>
        public bool Delete(int acctId, int credTypeId, ref string errMsg)
        {
            // Counts the account's vouchers that use this type; any match blocks the delete and
            // sets errMsg.
            if (Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + BaseDAO.Schema + "t_fmcredense where acctid=@p0 and credtypeid=@p1", acctId, credTypeId)) > 0)
            {
                errMsg = "该凭证类别已被凭证使用，不能删除！";
                return false;
            }
            // acctid is in the condition as well, so an ID belonging to another account deletes
            // nothing and gets the not-found message.
            if (BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmcredtype where acctid=@p0 and credtypeid=@p1", acctId, credTypeId) == 0)
            {
                errMsg = "凭证类别不存在！";
                return false;
            }
            return true;
        }
    }
}

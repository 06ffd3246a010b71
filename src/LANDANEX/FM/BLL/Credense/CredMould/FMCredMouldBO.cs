/*
 * Maintains voucher templates and their entry lines in two tables. FMCredMouldBO handles template
 * headers and uses a new FMCredMouldItemBO whenever it needs lines: to load them for templates
 * that have lines, to insert them after a header, and to remove them before a header.
 * MakeCredenseMould builds a template from an existing voucher. It picks the next numeric code,
 * takes its name from the first entry's summary, and copies each entry's subject, direction and
 * element columns, then saves everything through AddCredMould.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.Credense.CredMould;
using LANDANEX.FM.Model.Credense.Credense;

namespace LANDANEX.FM.BLL.Credense.CredMould
{
    /// <summary>
    /// 凭证模板服务
    /// </summary>
    public interface IFMCredMouldService : IFMManageService
    {
        List<FMCredMouldModel> SelectAll(int acctId);

        /// <summary>
        /// Only templates that already have at least one line, each returned with its lines.
        /// </summary>
        List<FMCredMouldModel> SelectAvailable(int acctId);

        int AddCredMould(FMCredMouldModel model);

        bool UpdateCredMould(FMCredMouldModel model);

        bool Delete(int credMouldId);

        bool IsHaveItem(int credMouldId);

        /// <summary>
        /// Returns false without saving when the voucher has no entries.
        /// </summary>
        bool MakeCredenseMould(FMCredenseModel credense);
    }

    /// <summary>
    /// 模板分录服务
    /// </summary>
    public interface IFMCredMouldItemService : IFMManageService
    {
        List<FMCredMouldItemModel> SelectAll(int credMouldId);

        bool Add(FMCredMouldItemModel item);

        bool Update(FMCredMouldItemModel item);

        bool Delete(int credItemId);

        bool DeleteByCredMouldID(int credMouldId);
    }

    /// <summary>
    /// 凭证模板（t_fmcredmould）
    /// </summary>
    public class FMCredMouldBO : FMBaseBO, IFMCredMouldService
    {
        public List<FMCredMouldModel> SelectAll(int acctId)
        {
            // All templates of the account, ordered by code, without their lines.
            return BaseDAO.SelectList<FMCredMouldModel>("select * from " + BaseDAO.Schema + "t_fmcredmould where acctid=@p0 order by credmouldcode", acctId);
        }

        /// <summary>
        /// 有分录的模板，分录一并取出
        /// </summary>
        public List<FMCredMouldModel> SelectAvailable(int acctId)
        {
            // The exists subquery drops templates with no lines before any line query runs.
            List<FMCredMouldModel> list = BaseDAO.SelectList<FMCredMouldModel>("select * from " + BaseDAO.Schema + "t_fmcredmould m where acctid=@p0"
                + " and exists (select 1 from " + BaseDAO.Schema + "t_fmcredmoulditem i where i.credmouldid=m.credmouldid) order by credmouldcode", acctId);
            FMCredMouldItemBO items = new FMCredMouldItemBO();
            // One line query per template, through SelectAll of the item service.
            foreach (FMCredMouldModel model in list)
            {
                model.FMCredMouldItems = items.SelectAll(model.CREDMOULDID);
            }
            return list;
        }

        public int AddCredMould(FMCredMouldModel model)
        {
            // returning gives the new credmouldid, which every line needs before it can be
            // inserted.
            model.CREDMOULDID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + BaseDAO.Schema + "t_fmcredmould (acctid, credtypeid, credmouldcode, credmouldname, isuseabst, abstinunit, abstinmonth, abstinday, absthead, absttail)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9) returning credmouldid", model.ACCTID, model.CREDTYPEID, model.CREDMOULDCODE, model.CREDMOULDNAME,
                model.ISUSEABST, model.ABSTINUNIT, model.ABSTINMONTH, model.ABSTINDAY, model.ABSTHEAD, model.ABSTTAIL));
            // A null line list saves the header alone.
            if (model.FMCredMouldItems != null)
            {
                FMCredMouldItemBO items = new FMCredMouldItemBO();
                foreach (FMCredMouldItemModel item in model.FMCredMouldItems)
                {
                    // Each line is tied to the new header before it is inserted; Add then fills in
                    // its own CREDITEMID.
                    item.CREDMOULDID = model.CREDMOULDID;
                    items.Add(item);
                }
            }
            return model.CREDMOULDID;
        }

        public bool UpdateCredMould(FMCredMouldModel model)
        {
            // Changes header columns only; lines are kept as they are and are edited through
            // FMCredMouldItemBO.
            return BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmcredmould set credtypeid=@p1, credmouldcode=@p2, credmouldname=@p3, isuseabst=@p4, abstinunit=@p5, abstinmonth=@p6, abstinday=@p7, absthead=@p8, absttail=@p9 where credmouldid=@p0",
                model.CREDMOULDID, model.CREDTYPEID, model.CREDMOULDCODE, model.CREDMOULDNAME, model.ISUSEABST, model.ABSTINUNIT, model.ABSTINMONTH, model.ABSTINDAY, model.ABSTHEAD, model.ABSTTAIL) > 0;
        }

        public bool Delete(int credMouldId)
        {
            // Lines are deleted first, and the result of that delete is ignored. A template with
            // no lines therefore still goes on to the header delete.
            new FMCredMouldItemBO().DeleteByCredMouldID(credMouldId);
            return BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmcredmould where credmouldid=@p0", credMouldId) > 0;
        }

        public bool IsHaveItem(int credMouldId)
        {
            // True when one or more lines reference the template.
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + BaseDAO.Schema + "t_fmcredmoulditem where credmouldid=@p0", credMouldId)) > 0;
        }

        /// <summary>
        /// 由凭证制模板：编码接最大的数字编码，名称取首行摘要，分录照抄（不含金额）
        /// </summary>
        public bool MakeCredenseMould(FMCredenseModel credense)
        {
            if (credense == null || credense.CREDITEM == null || credense.CREDITEM.Count == 0)
            {
                return false;
            }
            FMCredMouldModel model = new FMCredMouldModel();
            model.ACCTID = credense.ACCTID;
            model.CREDTYPEID = credense.CREDTYPEID;
            // Takes the largest code made only of digits, plus one, and gives 1 when there is
            // none. With codes 001, 007 and A1, next is 8.
            int next = Convert.ToInt32(BaseDAO.ExecuteScalar("select coalesce(max(case when credmouldcode ~ '^[0-9]+$' then credmouldcode::int end), 0) + 1 from " + BaseDAO.Schema + "t_fmcredmould where acctid=@p0", credense.ACCTID));
            // Pads to three digits, so 8 becomes 008. From 1000 up, the code is four digits.
            model.CREDMOULDCODE = next.ToString("000");
            // The template name is the summary of the first entry in list order.
            model.CREDMOULDNAME = credense.CREDITEM[0].ABSTNAME;
            model.FMCredMouldItems = new List<FMCredMouldItemModel>();
            // Copies the fields set below into new line objects. Amounts are not among them, so
            // the template holds no sums.
            foreach (FMCredItemModel item in credense.CREDITEM)
            {
                FMCredMouldItemModel mi = new FMCredMouldItemModel();
                mi.RECONO = item.RECONO;
                mi.SUBJID = item.SUBJID;
                mi.ABSTNAME = item.ABSTNAME;
                mi.DC = item.DC;
                mi.BDGYEAR = item.BDGYEAR;
                mi.BDGAGENCY = item.BDGAGENCY;
                mi.EXPFUNC = item.EXPFUNC;
                mi.EXPECONOMIC = item.EXPECONOMIC;
                mi.FM_E01 = item.FM_E01;
                model.FMCredMouldItems.Add(mi);
            }
            // Inserts the header and then the copied lines; the returned ID is not used here.
            AddCredMould(model);
            return true;
        }
    }

    /// <summary>
    /// 模板分录（t_fmcredmoulditem）
    /// </summary>
    public class FMCredMouldItemBO : FMBaseBO, IFMCredMouldItemService
    {
        public List<FMCredMouldItemModel> SelectAll(int credMouldId)
        {
            // Lines of one template, ordered by entry number and then by ID.
            return BaseDAO.SelectList<FMCredMouldItemModel>("select * from " + BaseDAO.Schema + "t_fmcredmoulditem where credmouldid=@p0 order by recono, creditemid", credMouldId);
        }

        public bool Add(FMCredMouldItemModel item)
        {
            // Requires CREDMOULDID to be set. The generated ID is written back into the line.
            item.CREDITEMID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + BaseDAO.Schema + "t_fmcredmoulditem (credmouldid, recono, subjid, abstname, dc, bdgyear, bdgagency, bdgsector, expfunc, expeconomic, fm_e01)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10) returning creditemid", item.CREDMOULDID, item.RECONO, item.SUBJID, item.ABSTNAME, item.DC,
                item.BDGYEAR, item.BDGAGENCY, item.BDGSECTOR, item.EXPFUNC, item.EXPECONOMIC, item.FM_E01));
            return true;
        }

        public bool Update(FMCredMouldItemModel item)
        {
            // Rewrites every column of the line identified by CREDITEMID; returns false when no
            // row matches.
            return BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmcredmoulditem set recono=@p1, subjid=@p2, abstname=@p3, dc=@p4, bdgyear=@p5, bdgagency=@p6, bdgsector=@p7, expfunc=@p8, expeconomic=@p9, fm_e01=@p10 where creditemid=@p0",
                item.CREDITEMID, item.RECONO, item.SUBJID, item.ABSTNAME, item.DC, item.BDGYEAR, item.BDGAGENCY, item.BDGSECTOR, item.EXPFUNC, item.EXPECONOMIC, item.FM_E01) > 0;
        }

        public bool Delete(int credItemId)
        {
            return BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmcredmoulditem where creditemid=@p0", credItemId) > 0;
        }

        public bool DeleteByCredMouldID(int credMouldId)
        {
            // Returns false when the template had no lines, as well as on no match.
            return BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmcredmoulditem where credmouldid=@p0", credMouldId) > 0;
        }
    }
}

/*
 * Keeps accounting vouchers in t_fmcredense and their entry lines in t_fmcreditem, and answers the
 * look-ups that voucher screens, printing, year-end transfer and payment import need. Numbers run
 * per account, period and voucher type. Saving and updating first pass Check, then write the
 * header and rewrite the lines through SaveItems; saving also stores the payment-import links.
 * Saving and deleting keep the numbers gap-free by moving later vouchers through Shift. Status
 * changes go through DealCred, which allows only the single steps that StepName names. Every
 * statement builds its table names through T, and the queries use PostgreSQL features such as
 * nextval, any() and localtimestamp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LANDANEX.FM.Model.Common;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.Credense.Credense
{
    /// <summary>
    /// 凭证服务
    /// </summary>
    public interface IFMCredenseService : IFMManageService
    {
        DateTime GetServerData();

        FMCredOptionModel GetCredOption(int acctId);

        List<FMCredenseModel> FindCredList(int acctId, string acctTerm, int credStatus);

        List<FMCredenseModel> FindCredList(int acctId, string acctTerm, int credTypeId, int credStatus);

        List<FMCredenseModel> FindCredList(int acctId, string acctTerm, int credTypeId, int fromNo, int toNo, int userId);

        List<FMCredenseModel> FindCredList(int acctId, int subjId, string acctTerm, int credTypeId, int fromNo, int toNo, int userId);

        FMCredenseModel SelectCred(int credId);

        FMCredenseModel SelectCred(int acctId, string credTypeName, string credNo, string acctTerm);

        int GetSno();

        int GetCredRecoID();

        int GetCredNo(FMCredenseModel credense);

        bool ValidateNewCred(int acctId, FMBusinessParameters paras, ref string msg);

        bool IsLastCred(FMCredenseModel credense);

        bool SaveCred(int acctId, FMBusinessParameters paras, FMCredenseModel credense, ref int errRow, ref string msg);

        bool UpdateCred(int acctId, FMBusinessParameters paras, FMCredenseModel credense, ref int errRow, ref string msg);

        bool DeleteCred(int acctId, FMBusinessParameters paras, FMCredenseModel credense, ref string msg);

        bool DealCred(int acctId, FMBusinessParameters paras, FMCredenseModel credense, int targetStatus, ref string msg);

        bool DealCredList(int acctId, FMBusinessParameters paras, List<FMCredenseModel> credenses, int targetStatus, ref string msg);

        DataTable GetCredenseSource(int credId);

        bool SaveExcludeInfo(int acctId, FMBusinessParameters paras, List<FMPayImpRecoModel> records, ref string msg);

        bool DeleteExcludeInfo(int acctId, FMBusinessParameters paras, List<FMPayImpRecoModel> records, ref string msg);

        DataTable FindDataBySQL(string sql);

        /// <summary>
        /// 科目在凭证上按辅助项分组的借贷合计，列：科目编码、各辅助项、借方、贷方
        /// </summary>
        DataTable GetRecoOfSubject(int acctId, int subjId, string[] fields);

        /// <summary>
        /// 转入科目有、来源科目没有的辅助项，列：SUBJCODE、REFFIELDNAME
        /// </summary>
        DataTable CheckEleOfSubject(int acctId, List<int> subjIds, int toSubjId);

        /// <summary>
        /// 带该辅助项的来源科目在凭证上没有填该项的分录，列：ACCTTERM、CREDNO、FIELD
        /// </summary>
        DataTable CheckEltNullOfCredense(int acctId, List<int> subjIds, FMElementModel element);

        /// <summary>
        /// 年终转账分录（一对一：每条来源分录配一条转入分录）
        /// </summary>
        DataTable GetCredRecoDtOfSubjList(int acctId, List<int> subjIds, int toSubjId, string payTypeSql);

        /// <summary>
        /// 年终转账分录，列名同 FMCredItemModel 的属性（SUBJID、DC、FUNDS、辅助项）。来源科目按辅助项分组的余额（期初加全部凭证）
        /// 记在相反方向使其为零；转入科目记对方：一对一每条一行，一对多（oneToMany）按转入科目的辅助项合并在前。
        /// </summary>
        DataTable GetCredRecoDtOfSubjList(int acctId, List<int> subjIds, int toSubjId, string payTypeSql, bool oneToMany);

        /// <summary>
        /// 有分录记在该科目或其下级上的凭证张数
        /// </summary>
        int GetCredCount(int subjId);

        /// <summary>支付单据已处理：已生成凭证（t_fmpayimpreco）或已排除（t_fmpayimpexclude）</summary>
        bool IsExistByVoucher(int acctId, int voucherTypeId, string voucherNo);

        /// <summary>支付单据已排除（t_fmpayimpexclude）</summary>
        bool IsExcludeByVoucher(int acctId, int voucherTypeId, string voucherNo);

        /// <summary>制证前的检查：已生成凭证的单据不再制证（已排除的可以）</summary>
        bool IsMakeCredByVoucher(int acctId, int voucherTypeId, string voucherNo);

        /// <summary>单据生成的凭证号（类别字-号，多张以逗号分隔）</summary>
        string GetCredNameByVoucher(int acctId, int voucherTypeId, string voucherNo);
    }

    /// <summary>
    /// 凭证（t_fmcredense）与分录（t_fmcreditem）。编号按账套、期间、类型连续：
    /// 插在已有凭证日期之前的新凭证取第一张较晚凭证的号，其后各张顺延；删除后其后各张前移。
    /// 状态 1 制单、2 审核、3 记账，每次只走一步。
    /// </summary>
    public class FMCredenseBO : FMBaseBO, IFMCredenseService
    {
        private const string Head = "credid, acctid, credtypeid, credno, appnum, maker, auditor, charper, credstatus, isauto, makedate, maketime, acctterm";

        /// <summary>
        /// Prefixes a table, view or sequence name with BaseDAO.Schema; every statement in the
        /// class builds its names through here.
        /// </summary>
        private string T(string table)
        {
            return BaseDAO.Schema + table;
        }

        /// <summary>
        /// Counts distinct vouchers with a line on the subject or on any subject whose code starts
        /// with its code, so for code 1001 a line on 100101 counts too. The account is taken from
        /// the subject's own row.
        /// </summary>
        public int GetCredCount(int subjId)
        {
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select count(distinct v.credid) from " + T("v_fmcredense") + " v join " + T("t_fmsubject") + " s"
                + " on s.acctid=v.acctid and v.subjcode like s.subjcode || '%' where s.subjid=@p0", subjId));
        }

        /// <summary>
        /// Reads the database server's localtimestamp, so callers get the server clock rather than
        /// the client's.
        /// </summary>
        public DateTime GetServerData()
        {
            return Convert.ToDateTime(BaseDAO.ExecuteScalar("select localtimestamp"));
        }

        /// <summary>
        /// 选项取自凭证规则：编码同选项名，值 1 为是
        /// </summary>
        public FMCredOptionModel GetCredOption(int acctId)
        {
            FMCredOptionModel option = new FMCredOptionModel();
            foreach (DataRow row in BaseDAO.SelectDataBySQL("select rulecode, intvalue from " + T("t_fmcredrule") + " where acctid=@p0", acctId).Rows)
            {
                // Each rule code is matched to a public instance property of the option model,
                // ignoring case, and codes with no matching property are skipped. The property is
                // set to true only when intvalue is exactly 1, so 0, 2 or any other value gives
                // false.
                System.Reflection.PropertyInfo pi = typeof(FMCredOptionModel).GetProperty(row["rulecode"].ToString(),
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                if (pi != null)
                {
                    pi.SetValue(option, Convert.ToInt32(row["intvalue"]) == 1, null);
                }
            }
            return option;
        }

        /// <summary>
        /// Same as the four-argument overload with type 0, so it returns vouchers of every type in
        /// the period.
        /// </summary>
        public List<FMCredenseModel> FindCredList(int acctId, string acctTerm, int credStatus)
        {
            return FindCredList(acctId, acctTerm, 0, credStatus);
        }

        /// <summary>
        /// 期间内的凭证（状态 0、类型 0 为全部），按类型编码、凭证号；没有时为 null
        /// </summary>
        public List<FMCredenseModel> FindCredList(int acctId, string acctTerm, int credTypeId, int credStatus)
        {
            // Each filter is written as (@p=0 or column=@p), so passing 0 switches that filter off
            // without building different SQL text.
            return Find(" and c.acctterm=@p1 and (@p2=0 or c.credtypeid=@p2) and (@p3=0 or c.credstatus=@p3)", acctId, acctTerm, credTypeId, credStatus);
        }

        /// <summary>
        /// 打印范围：期间（"" 为全部）、类型（0 为全部）与号段（类型为全部时不限号段）
        /// </summary>
        public List<FMCredenseModel> FindCredList(int acctId, string acctTerm, int credTypeId, int fromNo, int toNo, int userId)
        {
            // A null period becomes an empty string so the (@p1='' or …) test disables it. The
            // number range applies only together with a type, because credno restarts per type:
            // type 2 with 5 to 8 gives numbers 5, 6, 7 and 8 of type 2.
            return Find(" and (@p1='' or c.acctterm=@p1) and (@p2=0 or (c.credtypeid=@p2 and c.credno between @p3 and @p4))", acctId, acctTerm ?? "", credTypeId, fromNo, toNo);
        }

        /// <summary>
        /// 同上，只取有该科目分录的记账凭证（银行日记账装载）
        /// </summary>
        public List<FMCredenseModel> FindCredList(int acctId, int subjId, string acctTerm, int credTypeId, int fromNo, int toNo, int userId)
        {
            // Adds two conditions to the printing filter: status 3 only, and an exists test that
            // admits a voucher when at least one of its lines carries the subject. @p5 is the
            // subject, passed after the range arguments.
            return Find(" and (@p1='' or c.acctterm=@p1) and (@p2=0 or (c.credtypeid=@p2 and c.credno between @p3 and @p4)) and c.credstatus=3"
                + " and exists (select 1 from " + T("t_fmcreditem") + " i where i.credid=c.credid and i.subjid=@p5)", acctId, acctTerm ?? "", credTypeId, fromNo, toNo, subjId);
        }

        private List<FMCredenseModel> Find(string where, params object[] values)
        {
            List<FMCredenseModel> list = BaseDAO.SelectList<FMCredenseModel>("select c.credid, c.acctid, c.credtypeid, c.credno, c.appnum, c.maker, c.auditor, c.charper, c.credstatus, c.isauto, c.makedate, c.maketime, c.acctterm"
                + " from " + T("t_fmcredense") + " c left join " + T("t_fmcredtype") + " t on t.credtypeid=c.credtypeid where c.acctid=@p0" + where
                + " order by c.acctterm, t.credtypecode, c.credno", values);
            return list.Count == 0 ? null : list;
        }

        /// <summary>
        /// Loads the header and, when it exists, its lines ordered by line number with the subject
        /// code and name joined in. Because of the left join, a line whose subject row is gone
        /// still appears, with empty code and name. UpdateCred, DeleteCred and DealCred use this to
        /// read the stored state before changing it.
        /// </summary>
        public FMCredenseModel SelectCred(int credId)
        {
            List<FMCredenseModel> list = BaseDAO.SelectList<FMCredenseModel>("select " + Head + " from " + T("t_fmcredense") + " where credid=@p0", credId);
            if (list.Count == 0)
            {
                return null;
            }
            list[0].CREDITEM = BaseDAO.SelectList<FMCredItemModel>("select i.*, s.subjcode, s.subjname from " + T("t_fmcreditem") + " i left join "
                + T("t_fmsubject") + " s on s.subjid=i.subjid where i.credid=@p0 order by i.recono", credId);
            return list[0];
        }

        /// <summary>
        /// A period not in year-month form makes ParseExact throw. credNo must be text that
        /// Convert.ToInt32 accepts.
        /// </summary>
        public FMCredenseModel SelectCred(int acctId, string credTypeName, string credNo, string acctTerm)
        {
            // 账簿按月号给出期间（如 2026-3），凭证存 yyyy-MM
            acctTerm = DateTime.ParseExact(acctTerm, "yyyy-M", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy-MM");
            // The voucher is found by type name and numeric number rather than by id. A miss
            // returns null; a hit reloads the full voucher, lines included, through SelectCred.
            object id = BaseDAO.ExecuteScalar("select c.credid from " + T("t_fmcredense") + " c join " + T("t_fmcredtype") + " t on t.credtypeid=c.credtypeid"
                + " where c.acctid=@p0 and t.credtypename=@p1 and c.credno=@p2 and c.acctterm=@p3", acctId, credTypeName, Convert.ToInt32(credNo), acctTerm);
            return id == null ? null : SelectCred(Convert.ToInt32(id));
        }

        /// <summary>
        /// Next voucher id from sequence s_fmcredense; SaveCred inserts the model's CREDID as it is
        /// and does not draw one itself.
        /// </summary>
        public int GetSno()
        {
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select nextval('" + T("s_fmcredense") + "')"));
        }

        /// <summary>
        /// Next line id from s_fmcreditem; SaveItems calls it for each line whose RECOID is 0.
        /// </summary>
        public int GetCredRecoID()
        {
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select nextval('" + T("s_fmcreditem") + "')"));
        }

        /// <summary>
        /// One more than the highest number in the voucher's account, period and type, or 1 when
        /// there is none. It ignores dates, so SaveCred may replace the result afterwards.
        /// </summary>
        public int GetCredNo(FMCredenseModel credense)
        {
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select coalesce(max(credno), 0) + 1 from " + T("t_fmcredense") + " where acctid=@p0 and acctterm=@p1 and credtypeid=@p2",
                credense.ACCTID, credense.ACCTTERM, credense.CREDTYPEID));
        }

        /// <summary>
        /// 凭证要有类型可选
        /// </summary>
        public bool ValidateNewCred(int acctId, FMBusinessParameters paras, ref string msg)
        {
            // Only checks that the account has at least one voucher type.
            if (Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + T("t_fmcredtype") + " where acctid=@p0", acctId)) == 0)
            {
                msg = "请先设置凭证类别！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 同期间同类型中没有日期更晚的凭证
        /// </summary>
        public bool IsLastCred(FMCredenseModel credense)
        {
            // Only strictly later dates count, so a voucher that shares the latest date with
            // others is still last. credid<>@p4 keeps the voucher from counting itself; a new
            // voucher with CREDID 0 is compared with all of them.
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + T("t_fmcredense") + " where acctid=@p0 and acctterm=@p1 and credtypeid=@p2 and makedate>@p3 and credid<>@p4",
                credense.ACCTID, credense.ACCTTERM, credense.CREDTYPEID, credense.MAKEDATE, credense.CREDID)) == 0;
        }

        /// <summary>
        /// Validates, numbers and inserts a new voucher with its lines and payment-import links.
        /// The number starts as max+1. When a voucher of the same account, period and type has a
        /// later date, the new one takes the lowest such number, and Shift moves that number and
        /// all above it up by one. Example: numbers 1, 2, 3 dated the 1st, 5th and 9th, and a new
        /// voucher dated the 6th. max+1 is 4, the later minimum is 3, so the new voucher gets 3 and
        /// the old 3 becomes 4.
        /// </summary>
        public bool SaveCred(int acctId, FMBusinessParameters paras, FMCredenseModel credense, ref int errRow, ref string msg)
        {
            // The account argument overrides whatever the model carries, so Check, numbering and
            // Shift all work in that account.
            credense.ACCTID = acctId;
            if (!Check(credense, ref errRow, ref msg))
            {
                return false;
            }
            credense.CREDNO = GetCredNo(credense);
            object later = BaseDAO.ExecuteScalar("select min(credno) from " + T("t_fmcredense") + " where acctid=@p0 and acctterm=@p1 and credtypeid=@p2 and makedate>@p3",
                acctId, credense.ACCTTERM, credense.CREDTYPEID, credense.MAKEDATE);
            // min over no rows yields one DBNull value rather than no row, so both null and DBNull
            // mean nothing is later and max+1 stands.
            if (later != null && later != DBNull.Value)
            {
                credense.CREDNO = Convert.ToInt32(later);
                // after is CREDNO-1 because Shift moves only numbers strictly greater than after;
                // this frees the taken number before the insert.
                Shift(credense, credense.CREDNO - 1, 1);
            }
            // A status of 0 means none was set and becomes 1; any other status passed in is stored
            // as given.
            if (credense.CREDSTATUS == 0)
            {
                credense.CREDSTATUS = 1;
            }
            BaseDAO.ExecuteSQL("insert into " + T("t_fmcredense") + " (" + Head + ") values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                credense.CREDID, acctId, credense.CREDTYPEID, credense.CREDNO, credense.APPNUM, credense.MAKER, credense.AUDITOR, credense.CHARPER,
                credense.CREDSTATUS, credense.ISAUTO, credense.MAKEDATE, credense.MAKETIME, credense.ACCTTERM);
            // Lines and links are written after the header, and both take CREDID and ACCTID from
            // the model.
            SaveItems(credense);
            SavePayImpReco(credense);
            msg = "保存凭证成功！";
            return true;
        }

        /// <summary>
        /// 只有未审核的凭证可以修改；换了类型的凭证排到新类型的末尾
        /// </summary>
        public bool UpdateCred(int acctId, FMBusinessParameters paras, FMCredenseModel credense, ref int errRow, ref string msg)
        {
            // Reads the stored voucher so that the status test uses the database value, not the
            // caller's copy.
            FMCredenseModel old = SelectCred(credense.CREDID);
            if (old == null)
            {
                msg = "凭证已被删除！";
                return false;
            }
            if (old.CREDSTATUS != 1)
            {
                msg = "凭证已审核，不能修改！";
                return false;
            }
            if (!Check(credense, ref errRow, ref msg))
            {
                return false;
            }
            // On a type change the voucher takes the next number after the end of its new type,
            // and Shift closes the gap in the old type by moving numbers above the old one down by
            // one. GetCredNo runs before the update, while the row still belongs to the old type,
            // so it does not count itself. With the type unchanged, the caller's CREDNO is stored
            // as is and no re-sorting by date takes place.
            if (old.CREDTYPEID != credense.CREDTYPEID)
            {
                credense.CREDNO = GetCredNo(credense);
                Shift(old, old.CREDNO, -1);
            }
            // Account, period, status and the people fields are not updated. Lines are deleted and
            // reinserted, keeping any nonzero RECOID, while the payment-import links stay as they
            // were.
            BaseDAO.ExecuteSQL("update " + T("t_fmcredense") + " set credtypeid=@p1, credno=@p2, appnum=@p3, makedate=@p4, maketime=@p5 where credid=@p0",
                credense.CREDID, credense.CREDTYPEID, credense.CREDNO, credense.APPNUM, credense.MAKEDATE, credense.MAKETIME);
            BaseDAO.ExecuteSQL("delete from " + T("t_fmcreditem") + " where credid=@p0", credense.CREDID);
            SaveItems(credense);
            msg = "保存凭证成功！";
            return true;
        }

        public bool DeleteCred(int acctId, FMBusinessParameters paras, FMCredenseModel credense, ref string msg)
        {
            FMCredenseModel old = SelectCred(credense.CREDID);
            if (old == null)
            {
                msg = "凭证已被删除！";
                return false;
            }
            if (old.CREDSTATUS != 1)
            {
                msg = "凭证已审核，不能删除！";
                return false;
            }
            // Lines, header and both payment-import link tables are cleared for the voucher, then
            // later numbers move down by one. Example: deleting 2 out of 1 to 4 turns 3 and 4 into
            // 2 and 3.
            BaseDAO.ExecuteSQL("delete from " + T("t_fmcreditem") + " where credid=@p0", old.CREDID);
            BaseDAO.ExecuteSQL("delete from " + T("t_fmcredense") + " where credid=@p0", old.CREDID);
            BaseDAO.ExecuteSQL("delete from " + T("t_fmpayimpreco") + " where credid=@p0", old.CREDID);
            BaseDAO.ExecuteSQL("delete from " + T("t_fmpayimprecoitem") + " where credid=@p0", old.CREDID);
            Shift(old, old.CREDNO, -1);
            return true;
        }

        /// <summary>
        /// 审核（1→2）、撤销审核（2→1）、记账（2→3）、撤销记账（3→2）
        /// </summary>
        public bool DealCred(int acctId, FMBusinessParameters paras, FMCredenseModel credense, int targetStatus, ref string msg)
        {
            FMCredenseModel old = SelectCred(credense.CREDID);
            // StepName returns an empty string for any pair that is not one step in the 1-2-3
            // chain, and a null old voucher also gives an empty name, so one test covers both
            // refusals.
            string name = old == null ? "" : StepName(old.CREDSTATUS, targetStatus);
            if (name == "")
            {
                msg = old == null ? "凭证已被删除！" : "凭证当前状态不能进行此操作！";
                return false;
            }
            // The acting user is paras.UserID, or the voucher's MAKER when paras is null.
            int user = paras == null ? credense.MAKER : paras.UserID;
            // Picks the column to set: 1→2 records the user as auditor, 2→1 clears auditor to 0,
            // 2→3 records the user as charper, and 3→2 clears charper. StepName has already
            // allowed only these four pairs, so the target alone decides each case except target
            // 2. There the old status tells auditing apart from undoing posting.
            string set = targetStatus == 2 && old.CREDSTATUS == 1 ? "auditor=@p2" : targetStatus == 1 ? "auditor=0" : targetStatus == 3 ? "charper=@p2" : "charper=0";
            BaseDAO.ExecuteSQL("update " + T("t_fmcredense") + " set credstatus=@p1, " + set + " where credid=@p0", old.CREDID, targetStatus, user);
            msg = name + "成功！";
            return true;
        }

        public bool DealCredList(int acctId, FMBusinessParameters paras, List<FMCredenseModel> credenses, int targetStatus, ref string msg)
        {
            // Applies DealCred to each voucher in list order and stops at the first refusal,
            // prefixing its message with that voucher's number. Vouchers handled before it keep
            // their new status, since this loop undoes nothing. On success msg holds the last
            // voucher's message; an empty list returns true and leaves msg unchanged.
            foreach (FMCredenseModel credense in credenses)
            {
                string one = "";
                if (!DealCred(acctId, paras, credense, targetStatus, ref one))
                {
                    msg = "第" + credense.CREDNO + "号凭证：" + one;
                    return false;
                }
                msg = one;
            }
            return true;
        }

        /// <summary>
        /// 自动凭证的来源：支付数据导入的单据与银行日报导入的日报；手工凭证没有来源
        /// </summary>
        public DataTable GetCredenseSource(int credId)
        {
            // Both branches give two columns under the first branch's names, so bank report code
            // and date come out as voucherno and vouchername. union all keeps duplicates, and
            // order by 1 sorts on the first column.
            return BaseDAO.SelectDataBySQL("select voucherno, vouchername from " + T("t_fmpayimpreco") + " where credid=@p0"
                + " union all select reportcode, reportdate from " + T("t_fmbankrepimp") + " where credid=@p0 order by 1", credId);
        }

        /// <summary>
        /// Runs the given SQL text as it is, with no parameters.
        /// </summary>
        public DataTable FindDataBySQL(string sql)
        {
            return BaseDAO.SelectDataBySQL(sql);
        }

        public DataTable GetRecoOfSubject(int acctId, int subjId, string[] fields)
        {
            // Each field becomes a quoted lower-case column of v_fmcredense, used alike in select,
            // group by and order by; fields {"A","B"} give the fragment , "a", "b". Debit and
            // credit are summed separately by the 借 and 贷 markers.
            string f = string.Concat(Array.ConvertAll(fields, x => ", \"" + x.ToLower() + "\""));
            return BaseDAO.SelectDataBySQL("select subjcode" + f + ", sum(case when dc='借' then funds else 0 end) as jie, sum(case when dc='贷' then funds else 0 end) as dai from "
                + T("v_fmcredense") + " where acctid=@p0 and subjid=@p1 group by subjcode" + f + " order by subjcode" + f, acctId, subjId);
        }

        public DataTable CheckEleOfSubject(int acctId, List<int> subjIds, int toSubjId)
        {
            // Pairs every listed source subject of the account with each element of the target
            // subject, and keeps the pairs where the source has no link to that element. @p0 is
            // the source id array, @p1 the target and @p2 the account, so an element the target
            // lacks is never reported.
            return BaseDAO.SelectDataBySQL("select s.subjcode, e.reffieldname from " + T("t_fmsubject") + " s, " + T("t_fmsubjelt") + " te join " + T("t_fmelement")
                + " e on e.accteltid=te.accteltid where te.subjid=@p1 and s.subjid=any(@p0) and s.acctid=@p2 and not exists (select 1 from " + T("t_fmsubjelt")
                + " se where se.subjid=s.subjid and se.accteltid=te.accteltid) order by s.subjcode, e.reffieldcode", subjIds.ToArray(), toSubjId, acctId);
        }

        public DataTable CheckEltNullOfCredense(int acctId, List<int> subjIds, FMElementModel element)
        {
            // Joins only lines whose subject carries the given element, then tests that element's
            // column in v_fmcredense for null. The column name is REFFIELDCODE lowered and quoted.
            // The element name comes back as a text constant in each row, so results for several
            // elements can be merged.
            return BaseDAO.SelectDataBySQL("select distinct v.acctterm, v.credno, @p2::text as field from " + T("v_fmcredense") + " v join " + T("t_fmsubjelt") + " se on se.subjid=v.subjid join "
                + T("t_fmelement") + " e on e.accteltid=se.accteltid and e.reffieldcode=@p3 where v.acctid=@p0 and v.subjid=any(@p1) and v.\"" + element.REFFIELDCODE.ToLower()
                + "\" is null order by v.acctterm, v.credno", acctId, subjIds.ToArray(), element.REFFIELDNAME, element.REFFIELDCODE);
        }

        /// <summary>
        /// One-to-one form: every source balance row gets its own target row.
        /// </summary>
        public DataTable GetCredRecoDtOfSubjList(int acctId, List<int> subjIds, int toSubjId, string payTypeSql)
        {
            return GetCredRecoDtOfSubjList(acctId, subjIds, toSubjId, payTypeSql, false);
        }

        public DataTable GetCredRecoDtOfSubjList(int acctId, List<int> subjIds, int toSubjId, string payTypeSql, bool oneToMany)
        {
            DataTable t = new DataTable();
            t.Columns.Add("SUBJID", typeof(int));
            t.Columns.Add("DC", typeof(string));
            t.Columns.Add("FUNDS", typeof(decimal));
            // toFields are the target's element columns. The table's element columns are the union
            // over the sources and the target, typed int with default 0, so an element a row does
            // not set reads 0.
            List<string> toFields = Fields(new List<int> { toSubjId });
            // The collection initializer appends the target to a copy, so the caller's subjIds
            // list is left unchanged.
            foreach (string f in Fields(new List<int>(subjIds) { toSubjId }))
            {
                t.Columns.Add(f, typeof(int)).DefaultValue = 0;
            }
            // sources collects rows in query order, and in one-to-one mode each target row right
            // after its source. targets holds the merged target rows, keyed by their element
            // values, in one-to-many mode.
            List<DataRow> sources = new List<DataRow>();
            Dictionary<string, DataRow> targets = new Dictionary<string, DataRow>();
            foreach (int subjId in subjIds)
            {
                // own lists this subject's element columns. f selects each of them with null
                // turned into 0, and z gives matching zeros for the opening-balance branch.
                List<string> own = Fields(new List<int> { subjId });
                string f = string.Concat(own.ConvertAll(x => "coalesce(\"" + x.ToLower() + "\", 0) as " + x + ", ")), z = string.Concat(own.ConvertAll(x => "0, "));
                string g = string.Join(", ", own), by = own.Count == 0 ? "" : " group by " + g;
                // Net balance per element combination: the subject's lines count debit as positive
                // and credit as negative, plus one opening-balance row signed by initdc that falls
                // into the all-zero combination. having drops groups that sum to 0, and with no
                // elements the query yields at most one row. payTypeSql is appended after the
                // subject filter, so it must be empty or start with a connective such as and.
                DataTable net = BaseDAO.SelectDataBySQL("select " + g + (own.Count == 0 ? "" : ", ") + "sum(v) as v from (select " + f + "case when dc='借' then funds else -funds end as v from " + T("v_fmcredense")
                    + " where acctid=@p0 and subjid=@p1" + payTypeSql + " union all select " + z + "case when initdc='借' then coalesce(initvalue, 0) else -coalesce(initvalue, 0) end from "
                    + T("t_fmsubject") + " where subjid=@p1) x" + by + " having sum(v)<>0" + (by == "" ? "" : " order by " + g), acctId, subjId);
                foreach (DataRow n in net.Rows)
                {
                    // A debit balance (v>0) is credited on the source and debited on the target,
                    // and a credit balance the other way round, both for |v|. Example: v = 150
                    // gives source 贷 150 and target 借 150; v = -80 gives source 借 80 and target 贷
                    // 80.
                    decimal v = Convert.ToDecimal(n["v"]);
                    DataRow src = t.NewRow(), dst = t.NewRow();
                    src["SUBJID"] = subjId;
                    src["DC"] = v > 0 ? "贷" : "借";
                    src["FUNDS"] = Math.Abs(v);
                    dst["SUBJID"] = toSubjId;
                    foreach (string e in own)
                    {
                        src[e] = n[e];
                        // The target row copies only the elements it also carries; the others stay
                        // at the column default 0.
                        if (toFields.Contains(e)) dst[e] = n[e];
                    }
                    sources.Add(src);
                    if (oneToMany)
                    {
                        // The key is the target's element values joined by commas, such as 3,0 for
                        // two elements. Rows with the same key share one target row and their
                        // signed v values add up: 150 and -80 under one key leave 70, which
                        // becomes 借 70 below.
                        string key = string.Join(",", toFields.ConvertAll(e => dst[e].ToString()));
                        if (!targets.ContainsKey(key))
                        {
                            dst["FUNDS"] = 0m;
                            targets[key] = dst;
                        }
                        targets[key]["FUNDS"] = (decimal)targets[key]["FUNDS"] + v;
                        continue;
                    }
                    dst["DC"] = v > 0 ? "借" : "贷";
                    dst["FUNDS"] = Math.Abs(v);
                    sources.Add(dst);
                }
            }
            // Merged target rows get their side from the net sign only now and go in before all
            // source rows. Source rows, each followed by its paired target in one-to-one mode,
            // come after in the order collected.
            foreach (DataRow dst in targets.Values)
            {
                decimal v = (decimal)dst["FUNDS"];
                dst["DC"] = v > 0 ? "借" : "贷";
                dst["FUNDS"] = Math.Abs(v);
                t.Rows.Add(dst);
            }
            sources.ForEach(r => t.Rows.Add(r));
            return t;
        }

        /// <summary>
        /// 科目的辅助项字段（大写，同分录模型的属性名）
        /// </summary>
        private List<string> Fields(List<int> subjIds)
        {
            List<string> list = new List<string>();
            // Element codes linked to any of the subjects, distinct, upper-cased and sorted, so a
            // code appears once even when several subjects carry it.
            foreach (DataRow r in BaseDAO.SelectDataBySQL("select distinct upper(e.reffieldcode) as f from " + T("t_fmsubjelt") + " se join " + T("t_fmelement")
                + " e on e.accteltid=se.accteltid where se.subjid=any(@p0) order by 1", subjIds.ToArray()).Rows)
            {
                list.Add(r["f"].ToString());
            }
            return list;
        }

        /// <summary>
        /// 排除不制证的支付单据（t_fmpayimpexclude，按单据类型与单据号；已排除的不重复登记）
        /// </summary>
        public bool SaveExcludeInfo(int acctId, FMBusinessParameters paras, List<FMPayImpRecoModel> records, ref string msg)
        {
            foreach (FMPayImpRecoModel r in records)
            {
                // insert … select … where not exists does nothing when the account already has an
                // exclusion with that voucher type and number, so repeated calls add no
                // duplicates. msg is left untouched and the method returns only true.
                BaseDAO.ExecuteSQL("insert into " + T("t_fmpayimpexclude") + " (acctid, voucherid, vouchertypeid, voucherno, vouchername) select @p0, @p1, @p2, @p3, @p4"
                    + " where not exists (select 1 from " + T("t_fmpayimpexclude") + " where acctid=@p0 and vouchertypeid=@p2 and voucherno=@p3)",
                    acctId, r.VoucherID, r.VOUCHERTYPEID, r.VOUCHERNO, r.VOUCHERNAME);
            }
            return true;
        }

        /// <summary>
        /// 取消排除
        /// </summary>
        public bool DeleteExcludeInfo(int acctId, FMBusinessParameters paras, List<FMPayImpRecoModel> records, ref string msg)
        {
            foreach (FMPayImpRecoModel r in records)
            {
                // Removes by account, voucher type and number; a record with no exclusion deletes
                // nothing.
                BaseDAO.ExecuteSQL("delete from " + T("t_fmpayimpexclude") + " where acctid=@p0 and vouchertypeid=@p1 and voucherno=@p2", acctId, r.VOUCHERTYPEID, r.VOUCHERNO);
            }
            return true;
        }

        /// <summary>
        /// 支付导入生成的凭证：来源单据（t_fmpayimpreco）与分录对应的单据明细（t_fmpayimprecoitem）
        /// </summary>
        private void SavePayImpReco(FMCredenseModel credense)
        {
            // A null list on the model counts as empty, so a voucher without links saves nothing
            // here.
            foreach (FMPayImpRecoModel r in credense.LSPayImpRecoModel ?? new List<FMPayImpRecoModel>())
            {
                BaseDAO.ExecuteSQL("insert into " + T("t_fmpayimpreco") + " (acctid, credid, voucherid, vouchertypeid, voucherno, vouchername) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                    credense.ACCTID, credense.CREDID, r.VoucherID, r.VOUCHERTYPEID, r.VOUCHERNO, r.VOUCHERNAME);
            }
            foreach (FMPayImpRecoItemModel r in credense.LSPayImpRecoItemModel ?? new List<FMPayImpRecoItemModel>())
            {
                // Each line-level link row ties a line's RECOID and CCID to its source document
                // under this voucher's id and account.
                BaseDAO.ExecuteSQL("insert into " + T("t_fmpayimprecoitem") + " (acctid, credid, recoid, ccid, voucherno, vouchername) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                    credense.ACCTID, credense.CREDID, r.RECOID, r.CCID, r.VOUCHERNO, r.VOUCHERNAME);
            }
        }

        /// <summary>
        /// Only the four one-step transitions have names. Any other pair, including staying at the
        /// same status, gives an empty string that DealCred treats as a refusal.
        /// </summary>
        private static string StepName(int from, int to)
        {
            if (from == 1 && to == 2) return "审核";
            if (from == 2 && to == 1) return "撤销审核";
            if (from == 2 && to == 3) return "记账";
            if (from == 3 && to == 2) return "撤销记账";
            return "";
        }

        /// <summary>
        /// 分录非空、科目为末级、借贷平衡，期间未结账
        /// </summary>
        private bool Check(FMCredenseModel credense, ref int errRow, ref string msg)
        {
            // The period must exist for the account with termstatus 活动; a missing row and any
            // other status get the same message.
            object status = BaseDAO.ExecuteScalar("select termstatus from " + T("t_fmacctterm") + " where acctid=@p0 and termcode=@p1", credense.ACCTID, credense.ACCTTERM);
            if (status == null || status.ToString() != "活动")
            {
                msg = "会计期间[" + credense.ACCTTERM + "]不存在或已结账！";
                return false;
            }
            if (credense.CREDITEM == null || credense.CREDITEM.Count == 0)
            {
                msg = "凭证没有分录！";
                return false;
            }
            decimal debit = 0, credit = 0;
            for (int i = 0; i < credense.CREDITEM.Count; i++)
            {
                FMCredItemModel item = credense.CREDITEM[i];
                // Each subject must belong to the voucher's account and have isleaf 1. errRow is
                // zero-based for the caller while the message counts from 1, so a failing third
                // line gives errRow 2 and 第3行.
                object leaf = BaseDAO.ExecuteScalar("select isleaf from " + T("t_fmsubject") + " where subjid=@p0 and acctid=@p1", item.SUBJID, credense.ACCTID);
                if (leaf == null || Convert.ToInt32(leaf) != 1)
                {
                    errRow = i;
                    msg = "第" + (i + 1) + "行的科目不存在或不是末级科目！";
                    return false;
                }
                // Any DC value other than 借 counts as credit.
                if (item.DC == "借") debit += item.FUNDS; else credit += item.FUNDS;
            }
            // The comparison is exact on decimal, so the two sides must match to the last digit;
            // the message shows both rounded to two places.
            if (debit != credit)
            {
                msg = "借贷不平衡！借方" + debit.ToString("0.00") + "，贷方" + credit.ToString("0.00");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 同期间同类型中号大于 after 的凭证号加 step
        /// </summary>
        private void Shift(FMCredenseModel credense, int after, int step)
        {
            // Moves numbers strictly above after by step, within the voucher's account, period and
            // type. SaveCred passes the new number minus 1 with step 1; deletion and type change
            // pass the removed number with -1.
            BaseDAO.ExecuteSQL("update " + T("t_fmcredense") + " set credno=credno+@p4 where acctid=@p0 and acctterm=@p1 and credtypeid=@p2 and credno>@p3",
                credense.ACCTID, credense.ACCTTERM, credense.CREDTYPEID, after, step);
        }

        /// <summary>
        /// 分录号照调用者给的保存（支付导入按笔从 0 起）；一行都没编号时按行序 1、2、3…
        /// </summary>
        private void SaveItems(FMCredenseModel credense)
        {
            // If any line has a nonzero RECONO, every line keeps its own, and zeros among them are
            // stored as 0; only when all are 0 does index+1 apply. Example: 0, 1, 2 is stored as
            // given, while 0, 0, 0 becomes 1, 2, 3.
            bool numbered = credense.CREDITEM.Exists(x => x.RECONO != 0);
            for (int i = 0; i < credense.CREDITEM.Count; i++)
            {
                FMCredItemModel item = credense.CREDITEM[i];
                // Each line takes the voucher's id. A line without RECOID gets a fresh one from
                // the sequence, which is written back into the model.
                item.CREDID = credense.CREDID;
                if (item.RECOID == 0)
                {
                    item.RECOID = GetCredRecoID();
                }
                BaseDAO.ExecuteSQL("insert into " + T("t_fmcreditem") + " (recoid, credid, recono, subjid, abstname, dc, funds, bdgyear, bdgagency, expfunc, expeconomic, fm_e01)"
                    + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                    item.RECOID, item.CREDID, numbered ? item.RECONO : i + 1, item.SUBJID, item.ABSTNAME, item.DC, item.FUNDS, item.BDGYEAR,
                    item.BDGAGENCY, item.EXPFUNC, item.EXPECONOMIC, item.FM_E01);
            }
        }

        /// <summary>
        /// True when the document has produced a voucher or has been excluded.
        /// </summary>
        public bool IsExistByVoucher(int acctId, int voucherTypeId, string voucherNo)
        {
            return IsMakeCredByVoucher(acctId, voucherTypeId, voucherNo) || IsExcludeByVoucher(acctId, voucherTypeId, voucherNo);
        }

        public bool IsExcludeByVoucher(int acctId, int voucherTypeId, string voucherNo)
        {
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + T("t_fmpayimpexclude") + " where acctid=@p0 and vouchertypeid=@p1 and voucherno=@p2", acctId, voucherTypeId, voucherNo)) > 0;
        }

        public bool IsMakeCredByVoucher(int acctId, int voucherTypeId, string voucherNo)
        {
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + T("t_fmpayimpreco") + " where acctid=@p0 and vouchertypeid=@p1 and voucherno=@p2", acctId, voucherTypeId, voucherNo)) > 0;
        }

        public string GetCredNameByVoucher(int acctId, int voucherTypeId, string voucherNo)
        {
            List<string> names = new List<string>();
            // One entry per linked voucher in credid order, made of type char, hyphen and number:
            // type char 记 and number 5 give 记-5. Because of the left join, a voucher whose type
            // row is missing gives a leading hyphen; no links give an empty string.
            foreach (DataRow row in BaseDAO.SelectDataBySQL("select t.credtypechar, c.credno from " + T("t_fmpayimpreco") + " r join " + T("t_fmcredense") + " c on c.credid=r.credid left join "
                + T("t_fmcredtype") + " t on t.credtypeid=c.credtypeid where r.acctid=@p0 and r.vouchertypeid=@p1 and r.voucherno=@p2 order by c.credid", acctId, voucherTypeId, voucherNo).Rows)
            {
                names.Add(row[0] + "-" + row[1]);
            }
            return string.Join(",", names);
        }
    }
}

namespace LANDANEX.FM.BLL
{
    /// <summary>
    /// 服务器时间：凭证界面经 IFMManageService 取得
    /// </summary>
    public static class FMManageServiceExtensions
    {
        /// <summary>
        /// As an extension it applies only where the static type has no GetServerData of its own,
        /// so calls on an IFMCredenseService reach the instance method. Calls on other services
        /// ignore the receiver and ask the factory for the credense service.
        /// </summary>
        public static DateTime GetServerData(this IFMManageService service)
        {
            return FMBOFactory.GetFMCredenseService().GetServerData();
        }
    }
}

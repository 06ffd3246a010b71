/*
 * Keeps own-fund cards and their detail rows and turns them into accounting credentials. Creating
 * a card inserts its header first and then its details. Updating compares the submitted details
 * with the stored ones by FUNDITEMID. MakeCredense builds credentials from the stored details,
 * saves them through the credential service, and then stamps the credential ID on the cards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using LANDANEX.FM.BLL.Credense.Credense;
using LANDANEX.FM.Model.Common;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.Model.OwnFund;

namespace LANDANEX.FM.BLL.OwnFund
{
    /// <summary>
    /// 往来资金单据服务
    /// </summary>
    public interface IFMOwnFundCardService : IFMManageService
    {
        /// <summary>
        /// Filters on type alone, so cards of every account and period come back, ordered by card
        /// number.
        /// </summary>
        List<FMOwnFundCardModel> FindOwnFundCardModelByTypeID(int ownFundTypeId);

        List<FMOwnFundCardModel> FindOwnFundCardModelByTypeID(int acctId, int ownFundTypeId, string acctTerm, bool vouchered);

        FMOwnFundCardModel FindOwnFundCardModel(int fundCardId);

        bool CreateFMOwnFundCard(FMBusinessParameters paras, FMOwnFundCardModel model, ref string errMsg);

        bool UpdateFMOwnFundCard(FMBusinessParameters paras, FMOwnFundCardModel model, ref string errMsg);

        bool DeleteFMOwnFundCard(int fundCardId, ref string errMsg);

        bool CheckFundCardCanEdit(int acctId, int ownFundTypeId, int fundCardId, ref string errMsg);

        /// <summary>
        /// merge picks one credential for all cards instead of one per card. credDate supplies the
        /// credential's date, time and period.
        /// </summary>
        bool MakeCredense(FMBusinessParameters paras, List<FMOwnFundCardModel> cards, int ownFundTypeId, int credTypeId, string credDate, bool merge, ref string errMsg);
    }

    /// <summary>
    /// 往来资金单据明细服务
    /// </summary>
    public interface IFMOwnFundCardItemService : IFMManageService
    {
        List<FMOwnFundCardItemModel> FindOwnFundCardItemModelByCardID(int fundCardId);
    }

    /// <summary>
    /// 往来资金单据（t_fmownfundcard）与明细（t_fmownfundcarditem）。单据号按类别的 VOUCHERBM、明细号按 DETAILBM 编排
    /// （yyyy/yy/MM/dd 取制单日期，# 为同前缀下的顺序号）；制证后（CREDID 非 0）单据不能再改或删除。
    /// 制单日期与明细的填报日期按 yyyy-MM-dd HH:mm:ss 存放（打印按位置取年月日）。
    /// </summary>
    public class FMOwnFundCardBO : FMBaseBO, IFMOwnFundCardService, IFMOwnFundCardItemService
    {
        /// <summary>
        /// These are the header columns read back into card models. The insert in
        /// CreateFMOwnFundCard lists the same columns minus fundcardid, which the database returns.
        /// </summary>
        private const string CardCols = "fundcardid, acctid, ownfundtypeid, dctype, fundcardno, makedate, makeper, credid";

        private const string ItemCols = "acctid, fundcardid, funditemno, bdgagency, reciname, reciaccount, recibankname, recibankno, paybdgagency, payname, payaccount, paybankname, paybankno, digest, dsubjid, csubjid, amt, settletype, filldate, paydate";

        /// <summary>
        /// Prefixes the text with the schema, which is empty or ends in a dot. The text may carry
        /// an alias and a join, as NextNo's detail query does, and then only its first table gets
        /// the prefix.
        /// </summary>
        private string T(string table)
        {
            return BaseDAO.Schema + table;
        }

        public List<FMOwnFundCardModel> FindOwnFundCardModelByTypeID(int ownFundTypeId)
        {
            return BaseDAO.SelectList<FMOwnFundCardModel>("select " + CardCols + " from " + T("t_fmownfundcard") + " where ownfundtypeid=@p0 order by fundcardno, fundcardid", ownFundTypeId);
        }

        /// <summary>
        /// 期间（yyyy-MM）内制单的单据；vouchered 为 false 时只取未制证的
        /// </summary>
        public List<FMOwnFundCardModel> FindOwnFundCardModelByTypeID(int acctId, int ownFundTypeId, string acctTerm, bool vouchered)
        {
            // makedate is stored as yyyy-MM-dd HH:mm:ss, so its first seven characters compare
            // with a yyyy-MM term. With vouchered true only cards carrying a nonzero credential ID
            // come back; with false only those still at 0.
            return BaseDAO.SelectList<FMOwnFundCardModel>("select " + CardCols + " from " + T("t_fmownfundcard")
                + " where acctid=@p0 and ownfundtypeid=@p1 and substr(makedate, 1, 7)=@p2 and (credid<>0)=@p3 order by fundcardno, fundcardid", acctId, ownFundTypeId, acctTerm, vouchered);
        }

        public FMOwnFundCardModel FindOwnFundCardModel(int fundCardId)
        {
            List<FMOwnFundCardModel> list = BaseDAO.SelectList<FMOwnFundCardModel>("select " + CardCols + " from " + T("t_fmownfundcard") + " where fundcardid=@p0", fundCardId);
            // A missing card yields null, which DeleteFMOwnFundCard turns into an error message.
            if (list.Count == 0)
            {
                return null;
            }
            // The card gets its details twice: as a typed list, and as a display table whose
            // *_value columns show [code]name for units and subjects. The left joins keep a detail
            // row even when a referenced unit or subject is absent; its display text is then null,
            // since concatenating a SQL null gives null.
            list[0].OwnFundItemList = FindOwnFundCardItemModelByCardID(fundCardId);
            list[0].OwnFundItemData = BaseDAO.SelectDataBySQL("select i.funditemid as \"FUNDITEMID\", i.acctid as \"ACCTID\", i.fundcardid as \"FUNDCARDID\", i.funditemno as \"FUNDITEMNO\","
                + " '['||u.itemcode||']'||u.itemname as \"BDGAGENCY_value\", i.reciname as \"RECINAME\", i.reciaccount as \"RECIACCOUNT\", i.recibankname as \"RECIBANKNAME\", i.recibankno as \"RECIBANKNO\","
                + " '['||p.itemcode||']'||p.itemname as \"PAYBDGAGENCY_value\", i.payname as \"PAYNAME\", i.payaccount as \"PAYACCOUNT\", i.paybankname as \"PAYBANKNAME\", i.paybankno as \"PAYBANKNO\","
                + " i.digest as \"DIGEST\", '['||d.subjcode||']'||d.subjname as \"DSUBJID_value\", '['||c.subjcode||']'||c.subjname as \"CSUBJID_value\", i.amt as \"AMT\", i.settletype as \"SETTLETYPE\", i.filldate as \"FILLDATE\""
                + " from " + T("t_fmownfundcarditem") + " i left join " + T("t_dicbaseunit") + " u on u.itemid=i.bdgagency left join " + T("t_dicbaseunit") + " p on p.itemid=i.paybdgagency"
                + " left join " + T("t_fmsubject") + " d on d.subjid=i.dsubjid left join " + T("t_fmsubject") + " c on c.subjid=i.csubjid where i.fundcardid=@p0 order by i.funditemno, i.funditemid", fundCardId);
            return list[0];
        }

        public List<FMOwnFundCardItemModel> FindOwnFundCardItemModelByCardID(int fundCardId)
        {
            return BaseDAO.SelectList<FMOwnFundCardItemModel>("select funditemid, " + ItemCols + " from " + T("t_fmownfundcarditem") + " where fundcardid=@p0 order by funditemno, funditemid", fundCardId);
        }

        /// <summary>
        /// paras is not read here. The header must be inserted first because SaveItems copies the
        /// returned FUNDCARDID into every detail.
        /// </summary>
        public bool CreateFMOwnFundCard(FMBusinessParameters paras, FMOwnFundCardModel m, ref string errMsg)
        {
            FMOwnFundTypeModel type = new FMOwnFundTypeBO().FindOwnFundTypeModel(m.OWNFUNDTYPEID);
            if (type == null)
            {
                errMsg = "往来资金类别不存在！";
                return false;
            }
            // The stored text and the numbering both use this one parsed value. Text that cannot
            // be parsed becomes today's date (see Date).
            DateTime made = Date(m.MAKEDATE);
            m.MAKEDATE = made.ToString("yyyy-MM-dd HH:mm:ss");
            m.FUNDCARDNO = NextNo(type.VOUCHERBM, made, "fundcardno", "t_fmownfundcard", m.OWNFUNDTYPEID);
            m.FUNDCARDID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + T("t_fmownfundcard") + " (acctid, ownfundtypeid, dctype, fundcardno, makedate, makeper, credid)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, 0) returning fundcardid", m.ACCTID, m.OWNFUNDTYPEID, m.DCTYPE, m.FUNDCARDNO, m.MAKEDATE, m.MAKEPER));
            SaveItems(m, type, made);
            return true;
        }

        /// <summary>
        /// 明细按 FUNDITEMID 对照：界面上去掉的删除，已有的改写，新行（0）编号后插入
        /// </summary>
        public bool UpdateFMOwnFundCard(FMBusinessParameters paras, FMOwnFundCardModel m, ref string errMsg)
        {
            // The check matches on account and type as well as ID. When no row matches, the check
            // passes.
            if (!CheckFundCardCanEdit(m.ACCTID, m.OWNFUNDTYPEID, m.FUNDCARDID, ref errMsg))
            {
                return false;
            }
            FMOwnFundTypeModel type = new FMOwnFundTypeBO().FindOwnFundTypeModel(m.OWNFUNDTYPEID);
            // New rows still carry FUNDITEMID 0, so they add 0 to the list, and 0 matches no
            // stored detail.
            List<int> kept = new List<int>();
            foreach (FMOwnFundCardItemModel item in m.OwnFundItemList)
            {
                kept.Add(item.FUNDITEMID);
            }
            // This delete must run before SaveItems; run afterwards, it would remove the rows
            // SaveItems had just inserted, whose new IDs are not in kept. An update writes only
            // details; the card header, including its date and number, stays as stored.
            BaseDAO.ExecuteSQL("delete from " + T("t_fmownfundcarditem") + " where fundcardid=@p0 and not (funditemid = any(@p1))", m.FUNDCARDID, kept.ToArray());
            // New details are numbered from the card's stored make date, not from today.
            SaveItems(m, type, Date(m.MAKEDATE));
            return true;
        }

        public bool DeleteFMOwnFundCard(int fundCardId, ref string errMsg)
        {
            // Loading the card supplies its account and type for the edit check.
            FMOwnFundCardModel m = FindOwnFundCardModel(fundCardId);
            if (m == null)
            {
                errMsg = "单据已被删除！";
                return false;
            }
            if (!CheckFundCardCanEdit(m.ACCTID, m.OWNFUNDTYPEID, fundCardId, ref errMsg))
            {
                return false;
            }
            // Details are removed before the header they point to.
            BaseDAO.ExecuteSQL("delete from " + T("t_fmownfundcarditem") + " where fundcardid=@p0", fundCardId);
            BaseDAO.ExecuteSQL("delete from " + T("t_fmownfundcard") + " where fundcardid=@p0", fundCardId);
            return true;
        }

        /// <summary>
        /// 已制证的单据为 false
        /// </summary>
        public bool CheckFundCardCanEdit(int acctId, int ownFundTypeId, int fundCardId, ref string errMsg)
        {
            // Because the query also filters on account and type, a card under another account or
            // type finds no row and passes the check.
            object credId = BaseDAO.ExecuteScalar("select credid from " + T("t_fmownfundcard") + " where acctid=@p0 and ownfundtypeid=@p1 and fundcardid=@p2", acctId, ownFundTypeId, fundCardId);
            if (credId != null && Convert.ToInt32(credId) != 0)
            {
                errMsg = "单据已经制证！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 每张单据一张凭证（merge 时所有单据合成一张）：每条明细借其借方科目、贷其贷方科目（明细没有时取类别的科目），
        /// 摘要取明细摘要；凭证存好后单据记下凭证 ID
        /// </summary>
        public bool MakeCredense(FMBusinessParameters paras, List<FMOwnFundCardModel> cards, int ownFundTypeId, int credTypeId, string credDate, bool merge, ref string errMsg)
        {
            if (cards == null || cards.Count == 0)
            {
                errMsg = "请选择要制证的单据！";
                return false;
            }
            FMOwnFundTypeModel type = new FMOwnFundTypeBO().FindOwnFundTypeModel(ownFundTypeId);
            DateTime date = Date(credDate);
            IFMCredenseService credService = FMBOFactory.GetFMCredenseService();
            // Without merge, every card starts its own group; with merge, only the first card
            // does. Three cards thus give three groups or one.
            List<List<FMOwnFundCardModel>> groups = new List<List<FMOwnFundCardModel>>();
            foreach (FMOwnFundCardModel card in cards)
            {
                if (!merge || groups.Count == 0)
                {
                    groups.Add(new List<FMOwnFundCardModel>());
                }
                groups[groups.Count - 1].Add(card);
            }
            foreach (List<FMOwnFundCardModel> group in groups)
            {
                // The credential ID is drawn from the service before saving so it is known in time
                // to stamp the cards. MAKEDATE, MAKETIME and ACCTTERM all come from the one parsed
                // credDate.
                FMCredenseModel cred = new FMCredenseModel { CREDID = credService.GetSno(), CREDTYPEID = credTypeId, MAKER = paras.UserID, ISAUTO = 1,
                    MAKEDATE = date.ToString("yyyy-MM-dd"), MAKETIME = date.ToString("HH:mm:ss"), ACCTTERM = date.ToString("yyyy-MM"), CREDITEM = new List<FMCredItemModel>() };
                foreach (FMOwnFundCardModel card in group)
                {
                    // Details are read fresh from the database by card ID, so any details on the
                    // passed models are not used.
                    foreach (FMOwnFundCardItemModel item in FindOwnFundCardItemModelByCardID(card.FUNDCARDID))
                    {
                        string abst = string.IsNullOrEmpty(item.DIGEST) ? type.OWNFUNDTYPENAME : item.DIGEST;
                        // Each detail adds a debit line and a credit line for the same AMT, so
                        // every credential balances pair by pair. A zero subject on the detail
                        // falls back to the type's subject, and to 0 when the type has none.
                        cred.CREDITEM.Add(new FMCredItemModel { SUBJID = item.DSUBJID != 0 ? item.DSUBJID : type.DSUBJID ?? 0, DC = "借", FUNDS = item.AMT, ABSTNAME = abst, BDGAGENCY = item.BDGAGENCY });
                        cred.CREDITEM.Add(new FMCredItemModel { SUBJID = item.CSUBJID != 0 ? item.CSUBJID : type.CSUBJID ?? 0, DC = "贷", FUNDS = item.AMT, ABSTNAME = abst, BDGAGENCY = item.BDGAGENCY });
                    }
                }
                int errRow = 0;
                string msg = "";
                // On the first failed save the method returns. Groups saved earlier stay saved
                // with their cards already stamped, and later groups are never attempted.
                if (!credService.SaveCred(paras.AcctID, paras, cred, ref errRow, ref msg))
                {
                    // The message names only the group's first card.
                    errMsg = "单据[" + group[0].FUNDCARDNO + "]制证失败：" + msg;
                    return false;
                }
                foreach (FMOwnFundCardModel card in group)
                {
                    // Stamping happens only after a successful save. From then on,
                    // CheckFundCardCanEdit refuses edits and deletion of these cards.
                    BaseDAO.ExecuteSQL("update " + T("t_fmownfundcard") + " set credid=@p1 where fundcardid=@p0", card.FUNDCARDID, cred.CREDID);
                }
            }
            return true;
        }

        private void SaveItems(FMOwnFundCardModel m, FMOwnFundTypeModel type, DateTime made)
        {
            foreach (FMOwnFundCardItemModel i in m.OwnFundItemList)
            {
                // Details always take the account and card from the header, whatever the caller
                // set.
                i.ACCTID = m.ACCTID;
                i.FUNDCARDID = m.FUNDCARDID;
                // Empty fill dates are kept as they are; all others are rewritten in the stored
                // format.
                if (!string.IsNullOrEmpty(i.FILLDATE))
                {
                    i.FILLDATE = Date(i.FILLDATE).ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (i.FUNDITEMID == 0)
                {
                    // Detail numbers are counted per fund type across all its cards, which is why
                    // the lookup joins the card table to reach ownfundtypeid. Each new row is
                    // inserted within this same pass before the next one is numbered, so
                    // successive new rows get successive numbers.
                    i.FUNDITEMNO = NextNo(type.DETAILBM, made, "funditemno", "t_fmownfundcarditem i join " + T("t_fmownfundcard") + " c on c.fundcardid=i.fundcardid", m.OWNFUNDTYPEID);
                }
                // One array feeds both statements. The insert's placeholders stop at @p19, and the
                // trailing FUNDITEMID is bound only by the update's where clause as @p20.
                object[] v = { i.ACCTID, i.FUNDCARDID, i.FUNDITEMNO, i.BDGAGENCY, i.RECINAME, i.RECIACCOUNT, i.RECIBANKNAME, i.RECIBANKNO, i.PAYBDGAGENCY, i.PAYNAME, i.PAYACCOUNT,
                    i.PAYBANKNAME, i.PAYBANKNO, i.DIGEST, i.DSUBJID, i.CSUBJID, i.AMT, i.SETTLETYPE, i.FILLDATE, i.PAYDATE, i.FUNDITEMID };
                if (i.FUNDITEMID == 0)
                {
                    // The inserted row's ID is written back so the model matches storage.
                    i.FUNDITEMID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + T("t_fmownfundcarditem") + " (" + ItemCols + ") values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9,"
                        + " @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19) returning funditemid", v));
                }
                else
                {
                    BaseDAO.ExecuteSQL("update " + T("t_fmownfundcarditem") + " set acctid=@p0, fundcardid=@p1, funditemno=@p2, bdgagency=@p3, reciname=@p4, reciaccount=@p5, recibankname=@p6, recibankno=@p7,"
                        + " paybdgagency=@p8, payname=@p9, payaccount=@p10, paybankname=@p11, paybankno=@p12, digest=@p13, dsubjid=@p14, csubjid=@p15, amt=@p16, settletype=@p17, filldate=@p18, paydate=@p19"
                        + " where funditemid=@p20", v);
                }
            }
        }

        /// <summary>
        /// 编号规则展开：日期部分取 made，# 段为同类别同前缀下的最大顺序号加一
        /// </summary>
        private string NextNo(string pattern, DateTime made, string column, string from, int ownFundTypeId)
        {
            // With no pattern, numbers are a bare four-digit sequence: 0001, 0002, and so on.
            if (string.IsNullOrEmpty(pattern))
            {
                pattern = "####";
            }
            // Only the first run of # is the sequence; any later # stays literal in the suffix,
            // because Expand leaves it untouched.
            Match hashes = Regex.Match(pattern, "#+");
            string prefix = Expand(hashes.Success ? pattern.Substring(0, hashes.Index) : pattern, made);
            string suffix = hashes.Success ? Expand(pattern.Substring(hashes.Index + hashes.Length), made) : "";
            int width = hashes.Success ? hashes.Length : 0;
            int next = 1;
            // LIKE on the expanded prefix narrows the candidates, and the loop keeps the largest
            // parsable middle part. Example: pattern FK#### with stored FK0007 and FK0012 gives
            // next 13 and the result FK0013.
            foreach (DataRow row in BaseDAO.SelectDataBySQL("select " + column + " from " + T(from)
                + " where ownfundtypeid=@p0 and " + column + " like @p1", ownFundTypeId, prefix + "%").Rows)
            {
                string no = row[0].ToString();
                int seq;
                // The middle is everything between prefix and suffix, so a number grown wider than
                // the # run still parses. Stored numbers that are too short or have a non-numeric
                // middle are skipped.
                if (no.Length >= prefix.Length + width + suffix.Length && int.TryParse(no.Substring(prefix.Length, no.Length - prefix.Length - suffix.Length), out seq) && seq >= next)
                {
                    next = seq + 1;
                }
            }
            // The padding width is the # count, with at least one digit. With no #, the sequence
            // is appended unpadded after the expanded pattern, and 10000 under #### prints as
            // 10000.
            return prefix + next.ToString(new string('0', Math.Max(width, 1))) + suffix;
        }

        private static string Expand(string part, DateTime made)
        {
            // yyyy must be replaced before yy, or a four-digit year token would turn into two
            // two-digit years. Only these four tokens are expanded; lowercase mm and any other
            // letters stay literal.
            return part.Replace("yyyy", made.ToString("yyyy")).Replace("yy", made.ToString("yy")).Replace("MM", made.ToString("MM")).Replace("dd", made.ToString("dd"));
        }

        /// <summary>
        /// 界面给的日期串（当前区域格式或 yyyy-MM-dd）
        /// </summary>
        private static DateTime Date(string text)
        {
            DateTime d;
            // Current culture is tried first, then the invariant culture, which reads yyyy-MM-dd.
            // Text neither accepts, including null or empty, gives today at midnight instead of an
            // error.
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                return d;
            }
            return DateTime.Today;
        }
    }
}

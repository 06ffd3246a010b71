/*
 * Handles account sets in t_fmsysacct, building each SQL statement as text prefixed with
 * BaseDAO.Schema and passing positional @pN parameters. Creating validates the input, checks the
 * optional source account, takes a new id from a sequence and, when there is a source, copies its
 * elements, subjects, summaries and subject-element links in the same batch. Deleting removes
 * child rows, then per-account rows, then the account row, in one batch. The update and delete
 * methods report a missing account when no row was affected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套（t_fmsysacct）
    /// </summary>
    public class FMAccountBO : FMBaseBO, IFMAccountService
    {
        /// <summary>
        /// Column list shared by both select methods; subjectlevel is not read here and is only
        /// written on insert.
        /// </summary>
        private const string Columns = "acctid, acctcode, acctname, unitcode, unitname, begindate, acctprop, acctstatus, xzqhbm, creater, parentacct";

        /// <summary>
        /// 账套的数据表（有 acctid 列），删除账套时一并删除
        /// </summary>
        private static readonly string[] AcctTables = { "t_fmacctterm", "t_fmsubject", "t_fmelement", "t_fmacctabst", "t_fmoperatelog", "t_fmcveltmap", "t_fmcvitemmap",
            "t_fmsubjectblc", "t_fmenumitem", "t_fmcredtype", "t_fmcredense", "t_fmcredrule", "t_fmcredmould", "t_fmbpcdtconfig", "t_fmpayimpreco", "t_fmpayimprecoitem",
            "t_fmpayimpexclude", "t_tmreportvoucher", "t_tmreportdata", "t_fmbankbillsubject", "t_fmpayimpconfig", "t_fmpayimprule", "t_fmownfundtype", "t_fmownfundcard",
            "t_fmownfundcarditem", "t_fmbankrepimp", "t_fmmenualreport" };

        /// <summary>
        /// 只经上级行属于账套的表（{0} 为 Schema），在账套的数据表之前删除
        /// </summary>
        private static readonly string[] AcctChildTables = {
            "delete from {0}t_fmsubjelt where subjid in (select subjid from {0}t_fmsubject where acctid=@p0)",
            "delete from {0}t_fmsubjeltinitblc where subjid in (select subjid from {0}t_fmsubject where acctid=@p0)",
            "delete from {0}t_fmcreditem where credid in (select credid from {0}t_fmcredense where acctid=@p0)",
            "delete from {0}t_fmcredmoulditem where credmouldid in (select credmouldid from {0}t_fmcredmould where acctid=@p0)",
            "delete from {0}t_fmbpcdtsubject where cdtid in (select cdtid from {0}t_fmbpcdtconfig where acctid=@p0)",
            "delete from {0}t_fmbpcdtelt where cdtid in (select cdtid from {0}t_fmbpcdtconfig where acctid=@p0)",
            "delete from {0}t_fmbpcdtitem where cdtid in (select cdtid from {0}t_fmbpcdtconfig where acctid=@p0)",
            "delete from {0}t_fmbankbillcredense where banksubjid in (select banksubjid from {0}t_fmbankbillsubject where acctid=@p0)",
            "delete from {0}t_fmbankbillstatement where banksubjid in (select banksubjid from {0}t_fmbankbillsubject where acctid=@p0)",
            "delete from {0}t_fmpayimpruleitem where ruleeltid in (select e.ruleeltid from {0}t_fmpayimpruleelt e join {0}t_fmpayimprule r on r.ruleid=e.ruleid where r.acctid=@p0)",
            "delete from {0}t_fmpayimpruleelt where ruleid in (select ruleid from {0}t_fmpayimprule where acctid=@p0)",
            "delete from {0}t_fmbankrepimpitem where reportid in (select reportid from {0}t_fmbankrepimp where acctid=@p0)" };

        public FMSysAcctModel FindAccount(int acctId)
        {
            return BaseDAO.SelectFirst<FMSysAcctModel>("select " + Columns + " from " + BaseDAO.Schema + "t_fmsysacct where acctid=@p0", acctId);
        }

        public List<FMSysAcctModel> FindAllAccount()
        {
            // Ordered by code, with the id breaking ties between equal codes.
            return BaseDAO.SelectList<FMSysAcctModel>("select " + Columns + " from " + BaseDAO.Schema + "t_fmsysacct order by acctcode, acctid");
        }

        public bool CreateAccount(FMSysAcctModel acctInfo, ref string errMsg)
        {
            string fieldName = "";
            // The failing field name is dropped here; only errMsg reaches the caller.
            if (!ValidateAccount(acctInfo, ref errMsg, ref fieldName))
            {
                return false;
            }
            int parentId = 0;
            // An empty PARENTACCT means a fresh account. Otherwise it must parse as an int and
            // name an existing account, so "abc" fails, and "12" fails when there is no account
            // 12. parentId stays 0 when no source is given.
            if (!string.IsNullOrEmpty(acctInfo.PARENTACCT) && (!int.TryParse(acctInfo.PARENTACCT, out parentId) || FindAccount(parentId) == null))
            {
                errMsg = "来源账套不存在！";
                return false;
            }
            string s = BaseDAO.Schema;
            // The id is drawn from the sequence before the insert so the same value can serve as
            // @p0 in every copy statement. It is also written back to acctInfo.
            acctInfo.ACCTID = Convert.ToInt32(BaseDAO.ExecuteScalar("select nextval('" + s + "s_fmsysacct')"));
            // subjectlevel is copied from the account with id @p11, falling back to the literal
            // '4222' when the subquery gives no row or a null.
            string sql = "insert into " + s + "t_fmsysacct (acctid, acctcode, acctname, unitcode, unitname, begindate, acctprop, acctstatus, xzqhbm, creater, parentacct, subjectlevel)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, coalesce((select subjectlevel from " + s + "t_fmsysacct where acctid=@p11), '4222'))";
            // Each copy reads rows of @p11 and inserts them under @p0 without their id columns.
            // The subject-element link insert comes last because it joins the freshly copied
            // subjects and elements of @p0 by subjcode and accteltcode.
            if (parentId != 0)
            {
                sql += ";insert into " + s + "t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname, sourcetable, eltcodetype, eltlevel, eltdatatype, eltaccttype, fieldelttype)"
                    + " select @p0, accteltcode, accteltname, reffieldcode, reffieldname, sourcetable, eltcodetype, eltlevel, eltdatatype, eltaccttype, fieldelttype from " + s + "t_fmelement where acctid=@p11"
                    + ";insert into " + s + "t_fmsubject (acctid, subjcode, subjname, superitemcode, isleaf, levelno, subjtypeid, initdc, yeardc)"
                    + " select @p0, subjcode, subjname, superitemcode, isleaf, levelno, subjtypeid, initdc, yeardc from " + s + "t_fmsubject where acctid=@p11 order by subjcode"
                    + ";insert into " + s + "t_fmacctabst (acctid, abstcode, abstname, elementcode, isuseabst, absthead, abstinmonth, abstinday, absttail)"
                    + " select @p0, abstcode, abstname, elementcode, isuseabst, absthead, abstinmonth, abstinday, absttail from " + s + "t_fmacctabst where acctid=@p11 order by abstid"
                    // 科目的辅助核算项，按科目编码与核算项编码对应到新行
                    + ";insert into " + s + "t_fmsubjelt (subjid, accteltid) select ns.subjid, ne.accteltid from " + s + "t_fmsubjelt j join " + s + "t_fmsubject s on s.subjid=j.subjid join "
                    + s + "t_fmelement e on e.accteltid=j.accteltid and e.acctid=s.acctid join " + s + "t_fmsubject ns on ns.acctid=@p0 and ns.subjcode=s.subjcode join "
                    + s + "t_fmelement ne on ne.acctid=@p0 and ne.accteltcode=e.accteltcode where s.acctid=@p11";
            }
            // Bound by position: @p10 stores the source account as the given text, and @p11 is its
            // parsed int used by the subqueries.
            BaseDAO.ExecuteSQL(sql, acctInfo.ACCTID, acctInfo.ACCTCODE, acctInfo.ACCTNAME, acctInfo.UNITCODE, acctInfo.UNITNAME, acctInfo.BEGINDATE,
                acctInfo.ACCTPROP, acctInfo.ACCTSTATUS, acctInfo.XZQHBM, acctInfo.CREATER, acctInfo.PARENTACCT, parentId);
            return true;
        }

        public bool DeleteAccount(int acctId, ref string errMsg)
        {
            // The account set of the current session is refused before any SQL runs.
            if (acctId == Framework.ApplicationContext.BusinessParameters.AcctID)
            {
                errMsg = "不能删除当前登录的账套！";
                return false;
            }
            string sql = "";
            // Child rows go first because their deletes find them through the per-account parent
            // tables, which would already be empty afterwards; for example, t_fmsubjelt rows are
            // found through t_fmsubject.acctid.
            foreach (string c in AcctChildTables)
            {
                sql += string.Format(c, BaseDAO.Schema) + ";";
            }
            foreach (string t in AcctTables)
            {
                sql += "delete from " + BaseDAO.Schema + t + " where acctid=@p0;";
            }
            sql += "delete from " + BaseDAO.Schema + "t_fmsysacct where acctid=@p0";
            // The batch's return value is treated as an affected-row count, and zero is reported
            // as a missing account.
            if (BaseDAO.ExecuteSQL(sql, acctId) == 0)
            {
                errMsg = "账套不存在！";
                return false;
            }
            return true;
        }

        public bool UpdateAccountStatus(int acctId, int status, ref string errMsg)
        {
            // status is stored as given, with no range check; zero affected rows means the id
            // matched nothing.
            if (BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmsysacct set acctstatus=@p1 where acctid=@p0", acctId, status) == 0)
            {
                errMsg = "账套不存在！";
                return false;
            }
            return true;
        }

        public DataTable GetXzqhList()
        {
            return BaseDAO.SelectDataBySQL("select xzqhbm, xzqhmc from " + BaseDAO.Schema + "t_fmxzqh order by xzqhbm");
        }

        public DateTime GetServerData()
        {
            // Reads the database server's clock, not the client's.
            return Convert.ToDateTime(BaseDAO.ExecuteScalar("select localtimestamp"));
        }

        public bool ValidateAccount(FMSysAcctModel acctInfo, ref string message, ref string fieldName)
        {
            string icon = "";
            // fieldName is set before each check so that on failure it names the field that
            // failed; it is reset to empty on success.
            fieldName = "ACCTCODE";
            // Id 0 is passed, so the duplicate check compares the code against every account whose
            // id is not 0.
            if (!ValidateAccountCode(0, acctInfo.ACCTCODE, ref message, ref icon))
            {
                return false;
            }
            fieldName = "ACCTNAME";
            if (!ValidateAccountName(acctInfo.ACCTNAME, ref message, ref icon))
            {
                return false;
            }
            // Each row holds a field name, its value as text and a message. ACCTPROP is numeric,
            // so it is mapped to "" when negative and to "1" otherwise only to pass the blank
            // test; for example, -1 fails with the account-type message.
            string[,] required = { { "ACCTPROP", acctInfo.ACCTPROP < 0 ? "" : "1", "请选择账套类型！" },
                                   { "XZQHBM", acctInfo.XZQHBM, "请选择行政区划！" },
                                   { "UNITCODE", acctInfo.UNITCODE, "单位编码不能为空！" },
                                   { "UNITNAME", acctInfo.UNITNAME, "单位名称不能为空！" },
                                   { "BEGINDATE", acctInfo.BEGINDATE, "启动年月不能为空！" },
                                   { "CREATER", acctInfo.CREATER, "创建人不能为空！" } };
            // Rows are checked in order, so only the first missing field is reported. Null, empty
            // and whitespace-only values all fail.
            for (int i = 0; i < required.GetLength(0); i++)
            {
                if (string.IsNullOrEmpty(required[i, 1]) || required[i, 1].Trim() == "")
                {
                    fieldName = required[i, 0];
                    message = required[i, 2];
                    return false;
                }
            }
            fieldName = "";
            return true;
        }

        public bool ValidateAccountCode(int acctId, string acctCode, ref string message, ref string iconType)
        {
            iconType = "Exclamation";
            if (string.IsNullOrEmpty(acctCode))
            {
                message = "账套号不能为空！";
                return false;
            }
            // The code must be 1 to 30 ASCII letters or digits: "A01" passes, while "A-01" or a
            // 31-character code fails.
            if (!Regex.IsMatch(acctCode, "^[0-9A-Za-z]{1,30}$"))
            {
                message = "账套号只能由数字和字母组成！";
                return false;
            }
            // Codes are unique among the other accounts. Excluding acctId lets an edit keep the
            // account's own code.
            if (Convert.ToInt64(BaseDAO.ExecuteScalar("select count(*) from " + BaseDAO.Schema + "t_fmsysacct where acctcode=@p0 and acctid<>@p1", acctCode, acctId)) > 0)
            {
                message = string.Format("账套号[{0}]已经存在！", acctCode);
                return false;
            }
            return true;
        }

        public bool ValidateAccountName(string acctName, ref string message, ref string iconType)
        {
            iconType = "Exclamation";
            if (string.IsNullOrEmpty(acctName) || acctName.Trim() == "")
            {
                message = "账套名称不能为空！";
                return false;
            }
            // Length counts UTF-16 code units, so each common Chinese character counts as one
            // toward the 100.
            if (acctName.Length > 100)
            {
                message = "账套名称不能超过 100 个字！";
                return false;
            }
            return true;
        }

        public bool UpdateAccountCodeAndName(int acctId, string acctCode, string acctName, string unitCode, string unitName, ref string errMsg)
        {
            // Writes the values unchecked; ValidateAccountCode with this acctId and
            // ValidateAccountName are the checks that exist for them.
            if (BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmsysacct set acctcode=@p1, acctname=@p2, unitcode=@p3, unitname=@p4 where acctid=@p0",
                acctId, acctCode, acctName, unitCode, unitName) == 0)
            {
                errMsg = "账套不存在！";
                return false;
            }
            return true;
        }
    }
}

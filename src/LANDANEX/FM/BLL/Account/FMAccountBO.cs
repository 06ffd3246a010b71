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
        private const string Columns = "acctid, acctcode, acctname, unitcode, unitname, begindate, acctprop, acctstatus, xzqhbm, creater, parentacct";

        /// <summary>
        /// 账套的数据表，删除账套时一并删除
        /// </summary>
        private static readonly string[] AcctTables = { "t_fmacctterm", "t_fmsubject", "t_fmelement", "t_fmacctabst", "t_fmoperatelog", "t_fmcveltmap", "t_fmcvitemmap" };

        public FMSysAcctModel FindAccount(int acctId)
        {
            return BaseDAO.SelectFirst<FMSysAcctModel>("select " + Columns + " from " + BaseDAO.Schema + "t_fmsysacct where acctid=@p0", acctId);
        }

        public List<FMSysAcctModel> FindAllAccount()
        {
            return BaseDAO.SelectList<FMSysAcctModel>("select " + Columns + " from " + BaseDAO.Schema + "t_fmsysacct order by acctcode, acctid");
        }

        public bool CreateAccount(FMSysAcctModel acctInfo, ref string errMsg)
        {
            string fieldName = "";
            if (!ValidateAccount(acctInfo, ref errMsg, ref fieldName))
            {
                return false;
            }
            int parentId = 0;
            if (!string.IsNullOrEmpty(acctInfo.PARENTACCT) && (!int.TryParse(acctInfo.PARENTACCT, out parentId) || FindAccount(parentId) == null))
            {
                errMsg = "来源账套不存在！";
                return false;
            }
            string s = BaseDAO.Schema;
            acctInfo.ACCTID = Convert.ToInt32(BaseDAO.ExecuteScalar("select nextval('" + s + "s_fmsysacct')"));
            string sql = "insert into " + s + "t_fmsysacct (acctid, acctcode, acctname, unitcode, unitname, begindate, acctprop, acctstatus, xzqhbm, creater, parentacct, subjectlevel)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, coalesce((select subjectlevel from " + s + "t_fmsysacct where acctid=@p11), '4222'))";
            if (parentId != 0)
            {
                sql += ";insert into " + s + "t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname, sourcetable, eltcodetype, eltlevel, eltdatatype, eltaccttype, fieldelttype)"
                    + " select @p0, accteltcode, accteltname, reffieldcode, reffieldname, sourcetable, eltcodetype, eltlevel, eltdatatype, eltaccttype, fieldelttype from " + s + "t_fmelement where acctid=@p11"
                    + ";insert into " + s + "t_fmsubject (acctid, subjcode, subjname, superitemcode, isleaf, levelno, subjtypeid)"
                    + " select @p0, subjcode, subjname, superitemcode, isleaf, levelno, subjtypeid from " + s + "t_fmsubject where acctid=@p11 order by subjcode"
                    + ";insert into " + s + "t_fmacctabst (acctid, abstcode, abstname, elementcode, isuseabst, absthead, abstinmonth, abstinday, absttail)"
                    + " select @p0, abstcode, abstname, elementcode, isuseabst, absthead, abstinmonth, abstinday, absttail from " + s + "t_fmacctabst where acctid=@p11 order by abstid";
            }
            BaseDAO.ExecuteSQL(sql, acctInfo.ACCTID, acctInfo.ACCTCODE, acctInfo.ACCTNAME, acctInfo.UNITCODE, acctInfo.UNITNAME, acctInfo.BEGINDATE,
                acctInfo.ACCTPROP, acctInfo.ACCTSTATUS, acctInfo.XZQHBM, acctInfo.CREATER, acctInfo.PARENTACCT, parentId);
            return true;
        }

        public bool DeleteAccount(int acctId, ref string errMsg)
        {
            if (acctId == Framework.ApplicationContext.BusinessParameters.AcctID)
            {
                errMsg = "不能删除当前登录的账套！";
                return false;
            }
            string sql = "";
            foreach (string t in AcctTables)
            {
                sql += "delete from " + BaseDAO.Schema + t + " where acctid=@p0;";
            }
            sql += "delete from " + BaseDAO.Schema + "t_fmsysacct where acctid=@p0";
            if (BaseDAO.ExecuteSQL(sql, acctId) == 0)
            {
                errMsg = "账套不存在！";
                return false;
            }
            return true;
        }

        public bool UpdateAccountStatus(int acctId, int status, ref string errMsg)
        {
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
            return Convert.ToDateTime(BaseDAO.ExecuteScalar("select localtimestamp"));
        }

        public bool ValidateAccount(FMSysAcctModel acctInfo, ref string message, ref string fieldName)
        {
            string icon = "";
            fieldName = "ACCTCODE";
            if (!ValidateAccountCode(0, acctInfo.ACCTCODE, ref message, ref icon))
            {
                return false;
            }
            fieldName = "ACCTNAME";
            if (!ValidateAccountName(acctInfo.ACCTNAME, ref message, ref icon))
            {
                return false;
            }
            string[,] required = { { "ACCTPROP", acctInfo.ACCTPROP < 0 ? "" : "1", "请选择账套类型！" },
                                   { "XZQHBM", acctInfo.XZQHBM, "请选择行政区划！" },
                                   { "UNITCODE", acctInfo.UNITCODE, "单位编码不能为空！" },
                                   { "UNITNAME", acctInfo.UNITNAME, "单位名称不能为空！" },
                                   { "BEGINDATE", acctInfo.BEGINDATE, "启动年月不能为空！" },
                                   { "CREATER", acctInfo.CREATER, "创建人不能为空！" } };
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
            if (!Regex.IsMatch(acctCode, "^[0-9A-Za-z]{1,30}$"))
            {
                message = "账套号只能由数字和字母组成！";
                return false;
            }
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
            if (acctName.Length > 100)
            {
                message = "账套名称不能超过 100 个字！";
                return false;
            }
            return true;
        }

        public bool UpdateAccountCodeAndName(int acctId, string acctCode, string acctName, string unitCode, string unitName, ref string errMsg)
        {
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

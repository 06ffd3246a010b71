/*
 * Handles imports of old budget-execution ledgers. Every method that would read the old ledger
 * database throws a NotSupportedException built by NoYszx, whatever its arguments; that covers
 * listing ledgers and auxiliary items, the pre-import checks and the conversion itself. The
 * mapping methods work on tables in this database, so they run: each passes account 0 as the
 * leading argument to the base class's overloads.
 */
using System;
using System.Data;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.DAL.Account
{
    /// <summary>
    /// 预算执行（YSZX）旧账套导入：对应表在本库（ACCTID 0），旧账套在 YszxSchema 所指的库中。
    /// 这里没有旧库的表结构，读旧库的操作报告不支持。
    /// </summary>
    public class OraYszxAccountConvertDAO : CvMapDAO
    {
        /// <summary>
        /// 旧库的方案名前缀，以“.”结尾
        /// </summary>
        public string YszxSchema { get; set; }

        /// <summary>
        /// Builds the exception without throwing it, so each unsupported method can write throw
        /// NoYszx() and needs no return value.
        /// </summary>
        private NotSupportedException NoYszx()
        {
            // YszxSchema may be null; concatenation then leaves it out of the message.
            return new NotSupportedException("没有预算执行（YSZX）旧账套库的表结构，不能读取方案 " + YszxSchema + " 中的旧账套。");
        }

        public DataTable GetAllZtList()
        {
            throw NoYszx();
        }

        public DataTable GetAllZtAstList(string ztCode)
        {
            throw NoYszx();
        }

        public DataTable GetAllZtAstItemList(string ztCode, string astCode)
        {
            throw NoYszx();
        }

        /// <summary>
        /// The ref message is never assigned, because the method throws first.
        /// </summary>
        public bool CheckEltstate(string ztCode, ref string message)
        {
            throw NoYszx();
        }

        public bool CheckCredMaker(string ztCode, ref string message)
        {
            throw NoYszx();
        }

        public bool ConvertAccount(string ztCode, FMSysAcctModel acctInfo, ref string message)
        {
            throw NoYszx();
        }

        /// <summary>
        /// The mapping needs no old database, so this overload works and reads the mapping held
        /// under account 0.
        /// </summary>
        public DataTable GetZtCvElement(string ztCode, string astCode)
        {
            return GetZtCvElement(0, ztCode, astCode);
        }

        public DataTable GetZtCvItemList(string ztCode, string astCode)
        {
            return GetZtCvItemList(0, ztCode, astCode);
        }

        public DataTable GetZtCvItemList(string ztCode, string astCode, string refCode)
        {
            return GetZtCvItemList(0, ztCode, astCode, refCode);
        }

        public void SaveZtCvElement(string ztCode, string astCode, DataTable dt)
        {
            SaveZtCvElement(0, ztCode, astCode, dt);
        }
    }
}

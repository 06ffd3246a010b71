using System;
using System.Collections.Generic;
using System.Data;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套服务
    /// </summary>
    public interface IFMAccountService : IFMManageService
    {
        FMSysAcctModel FindAccount(int acctId);

        /// <summary>
        /// 全部账套，按账套号
        /// </summary>
        List<FMSysAcctModel> FindAllAccount();

        /// <summary>
        /// 新增账套：取得新的 ACCTID 写回模型；PARENTACCT 不空时复制来源账套的结构（科目级长、要素、科目、摘要）
        /// </summary>
        bool CreateAccount(FMSysAcctModel acctInfo, ref string errMsg);

        /// <summary>
        /// 删除账套及其全部数据（当前登录的账套不能删除）
        /// </summary>
        bool DeleteAccount(int acctId, ref string errMsg);

        /// <summary>
        /// 状态：1 启用，0 停用
        /// </summary>
        bool UpdateAccountStatus(int acctId, int status, ref string errMsg);

        /// <summary>
        /// 行政区划（XZQHBM，XZQHMC）
        /// </summary>
        DataTable GetXzqhList();

        /// <summary>
        /// 数据库服务器时间
        /// </summary>
        DateTime GetServerData();

        /// <summary>
        /// 校验新账套；不合格时给出提示与字段名（ACCTCODE、ACCTNAME、ACCTPROP…）
        /// </summary>
        bool ValidateAccount(FMSysAcctModel acctInfo, ref string message, ref string fieldName);

        /// <summary>
        /// 账套号：必填，字母与数字，不与其他账套重复
        /// </summary>
        bool ValidateAccountCode(int acctId, string acctCode, ref string message, ref string iconType);

        bool ValidateAccountName(string acctName, ref string message, ref string iconType);

        bool UpdateAccountCodeAndName(int acctId, string acctCode, string acctName, string unitCode, string unitName, ref string errMsg);
    }
}

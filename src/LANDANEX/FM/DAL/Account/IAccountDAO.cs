namespace LANDANEX.FM.DAL.Account
{
    /// <summary>
    /// 账套数据访问
    /// </summary>
    public interface IAccountDAO
    {
        /// <summary>
        /// 序列的下一个值
        /// </summary>
        int GetSNO(string sequenceName);
    }
}

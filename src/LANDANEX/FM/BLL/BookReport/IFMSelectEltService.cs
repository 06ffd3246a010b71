/*
 * Declares an empty report element-selection interface and an empty business object on FMBaseBO
 * that implements it.
 */
namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 账表的核算项选择（报表基类取得，尚无调用）
    /// </summary>
    public interface IFMSelectEltService : IFMManageService
    {
    }

    public class FMSelectEltBO : FMBaseBO, IFMSelectEltService
    {
    }
}

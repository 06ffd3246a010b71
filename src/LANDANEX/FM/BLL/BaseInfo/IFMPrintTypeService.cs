/*
 * Declares and implements print-format lookup: a format code yields a model holding the code as a
 * number and the list of print configurations stored under that code.
 */
using LANDANEX.FM.Model.BaseInfo;

namespace LANDANEX.FM.BLL.BaseInfo
{
    /// <summary>
    /// 打印格式
    /// </summary>
    public interface IFMPrintTypeService : IFMManageService
    {
        FMPrintTypeModel Find(string printTypeCode);
    }

    /// <summary>
    /// 打印格式（t_fmprintconfig）
    /// </summary>
    public class FMPrintTypeBO : FMBaseBO, IFMPrintTypeService
    {
        public FMPrintTypeModel Find(string printTypeCode)
        {
            FMPrintTypeModel model = new FMPrintTypeModel();
            int id;
            // A non-numeric code leaves id at 0, while the configuration query still matches on
            // the original string.
            int.TryParse(printTypeCode, out id);
            model.PRINTYPEID = id;
            model.PRINTCONFIGLIST = BaseDAO.SelectList<FMPrintConfigModel>("select printid, printname, filename from " + BaseDAO.Schema
                + "t_fmprintconfig where printtypecode=@p0 order by orderno", printTypeCode);
            return model;
        }
    }
}

/*
 * Describes two contracts for ten-day and monthly reports: one covers report templates and the
 * other stores finished reports. Methods that change data return a bool and put the reason for a
 * failure in a ref msg.
 */
using LANDANEX.FM.Model.TenMonth;

namespace LANDANEX.FM.BLL.TenMonth
{
    /// <summary>
    /// 旬月报模板
    /// </summary>
    public interface ITMBaseModelService : IFMManageService
    {
        TMBASEMODEL GetModel(int modelId);

        bool Exists(string modelCode);

        bool Delete(int modelId, ref string msg);

        bool Add(TMBASEMODEL model, ref string msg);
    }

    /// <summary>
    /// 已保存的旬月报
    /// </summary>
    public interface ITMReportVoucherService : IFMManageService
    {
        bool Add(TMREPORTVOUCHER model, ref string msg);
    }
}

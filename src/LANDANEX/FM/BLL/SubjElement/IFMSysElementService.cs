/*
 * Describes the read-only listing of all system elements.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.SubjElement
{
    /// <summary>
    /// 系统要素服务
    /// </summary>
    public interface IFMSysElementService : IFMManageService
    {
        List<FMSysElementModel> FindAllFMSysElement();
    }
}

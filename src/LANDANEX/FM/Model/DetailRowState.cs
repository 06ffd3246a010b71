/*
 * Marks how a grid row sent to the service changed; Added is the default.
 */
using System;

namespace LANDANEX.FM.Model
{
    /// <summary>
    /// 明细行状态（界面行随模型传给服务）
    /// </summary>
    public enum DetailRowState
    {
        Added,
        Modified,
        DataChanged
    }
}

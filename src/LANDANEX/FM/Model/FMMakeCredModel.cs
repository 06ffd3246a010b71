using System;

namespace LANDANEX.FM.Model
{
    /// <summary>
    /// 自动生成凭证的参数（支付导入）；属性随 AutoMakeCredBO 加入
    /// </summary>
    [Serializable]
    public class FMMakeCredModel
    {
    }
}

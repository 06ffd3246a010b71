using System;

namespace LANDANEX.FM.Model.Rule
{
    /// <summary>
    /// 匹配方式（t_rumatchtype）：3 多值匹配，4 最末级匹配，5 全值匹配
    /// </summary>
    [Serializable]
    public class RUMatchType
    {
        public int MatchTypeID { get; set; }
        public string MatchTypeName { get; set; }
    }
}

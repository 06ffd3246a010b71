/*
 * User record filled by column name. SelectUser does not select Password, so it stays null.
 */
using System;

namespace LANDANEX.FM.Model.CAUser
{
    /// <summary>
    /// 用户（t_causer）
    /// </summary>
    [Serializable]
    public class CAUserModel
    {
        public int UserID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }

        public string Password { get; set; }
    }
}

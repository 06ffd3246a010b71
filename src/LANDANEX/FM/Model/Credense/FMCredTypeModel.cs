/*
 * A voucher type of one ledger. ToString returns CREDTYPENAME, so a combo box holding the model
 * itself shows the name while SelectedItem still gives back the whole model.
 */
using System;

namespace LANDANEX.FM.Model.Credense.CredType
{
    /// <summary>
    /// 凭证类型（t_fmcredtype）；组合框直接放模型，显示类型名称
    /// </summary>
    [Serializable]
    public class FMCredTypeModel
    {
        public int CREDTYPEID { get; set; }
        public int ACCTID { get; set; }
        public string CREDTYPECODE { get; set; }
        public string CREDTYPENAME { get; set; }
        public string CREDTYPECHAR { get; set; }

        public override string ToString()
        {
            return CREDTYPENAME;
        }
    }
}

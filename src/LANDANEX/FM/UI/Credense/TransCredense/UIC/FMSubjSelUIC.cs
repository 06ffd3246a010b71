/*
 * Wraps a subject selection form: the constructor passes the form to the FMRootUIC base and keeps
 * it in FmSubjSelForm, and no other behaviour is defined here.
 */
using System.Windows.Forms;

using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.TransCredense.Forms;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.Model.SubjElement;
using Infragistics.Win.UltraWinEditors;

namespace LANDANEX.FM.UI.Credense.TransCredense.UIC
{
    internal class FMSubjSelUIC : FMRootUIC
    {
        /// <summary>
        /// 凭证引用科目选择窗体
        /// </summary>
        public FMSubjSelForm FmSubjSelForm { get; set; }

        /// <summary>
        /// 凭证引用科目选择窗体控制器
        /// </summary>
        /// <param name="fmSubjSelForm">凭证引用科目选择窗体</param>
        public FMSubjSelUIC(FMSubjSelForm fmSubjSelForm)
            : base(fmSubjSelForm)
        {
            FmSubjSelForm = fmSubjSelForm;
        }
    }
}

/*
 * Makes the shared element-ledger form its general-ledger variant. It sets the form text to "总账"
 * before the base load runs, which leads the base class to fetch general-book data and choose the
 * general-ledger templates.
 */
using System;
using System.Windows.Forms;


using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.Framework;
using LANDANEX.DC;
using LANDANEX.FM.BLL;
using LANDANEX.FM.DAL;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.PlatTools.Control;
using LANDANEX.FM.UI.SubjElement;
using Raltetec.Tools.Controls.DateTimeEx;

using LANDANEX.FM.UI.ReportPrint;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    class SEBookTotalUIC : SEBookBaseUIC
    {
        public SEBookTotalUIC(LANDANEX.FM.UI.BookReport.Forms.SEBookForm reportform)
            : base(reportform)
        {

        }
        internal override void OnFormLoad(EventArgs e)
        {
            //此处编写窗体加载代码
            try
            {
                // Must come before base.OnFormLoad. The base load then replaces the title with the
                // template name when a template exists.
                mSEQueryForm.Text = "总账";
                mSEQueryForm.lblTitle.Text = "总账";

                base.OnFormLoad(e);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mSEQueryForm, ex, "窗体加载出现异常！");
            }
        }
    }
}

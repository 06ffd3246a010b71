/*
 * Controller for the opening-balance trial-calculation form. When the form loads it reads four
 * totals for the inherited AcctID from FMSubjectBlcService: cumulative debit and credit, and
 * debit-direction and credit-direction balances. It compares each pair and writes a balanced or
 * unbalanced message, with the difference, into the form's labels, then sets an overall result.
 * Finally it fills the subject list with the records that FindNotSetInitBlc returns. The
 * constructor wires the close button.
 */
namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    using System;
    using LANDANEX.FM.UI.BasicUIC;
    using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
    using LANDANEX.FM.Model.SubjElement;
    using System.Windows.Forms;
    using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

    /// <summary>
    /// 期初试算UIC层
    /// </summary>
    internal class SubjTryCalculateUIC : FMSubjBaseUIC
    {
        /// <summary>
        /// 尝试计算
        /// </summary>
        private FMTryCalculate mFMTryCalculate;

        /// <summary>
        /// Holds the form that every label and list write in this class goes through.
        /// </summary>
        internal FMTryCalculate FMTryCalculate
        {
            get { return mFMTryCalculate; }
            set { mFMTryCalculate = value; }
        }

        /// <summary>
        /// 构造函数UIC层
        /// </summary>
        /// <param name="fmtrycalculate">数据传递的参数</param>
        public SubjTryCalculateUIC(FMTryCalculate fmtrycalculate)
            : base(fmtrycalculate)
        {
            // The form must be stored before the Click handler is attached, since the handler
            // closes the form through this property.
            this.FMTryCalculate = fmtrycalculate;
            this.FMTryCalculate.btnClose.Click += new EventHandler(btnClose_Click);
        }

        /// <summary>
        /// 窗体加载时
        /// </summary>
        /// <param name="e">数据传递的参数</param>
        internal override void OnFormLoad(EventArgs e)
        {
            // Any exception from the service queries or the list fill lands in the catch below,
            // and labels already written by then keep their new text.
            try
            {
                //账户借方总和
                decimal jdtotal = FMSubjectBlcService.FindSubjJieTotal(AcctID);
                //账户贷方总和
                decimal ddtotal = FMSubjectBlcService.FindSubjDaiTotal(AcctID);

                // Balance totals are fetched separately for the debit direction "借" and the credit
                // direction "贷", unlike the cumulative totals above.
                decimal jytotal = FMSubjectBlcService.FindSubjBlcValue(AcctID, "借");
                decimal dytotal = FMSubjectBlcService.FindSubjBlcValue(AcctID, "贷");

                // Decimal equality ignores trailing zeros, so 1000.00 and 1000 count as balanced.
                if (jdtotal == ddtotal)
                {
                    this.FMTryCalculate.labJieDaiLj1.Text = "借贷累计试算平衡";
                    this.FMTryCalculate.labJieDaiLj2.Text = "借方累计总和＝贷方累计总和";
                    this.FMTryCalculate.labJieDaiLj3.Text = jdtotal.ToString() + "=" + ddtotal.ToString();
                    this.FMTryCalculate.labJieDaiLj4.Text = "";
                }
                else
                {
                    this.FMTryCalculate.labJieDaiLj1.Text = "!借贷累计试算不平衡";
                    this.FMTryCalculate.labJieDaiLj2.Text = "借方累计总和<>贷方累计总和";
                    this.FMTryCalculate.labJieDaiLj3.Text = jdtotal.ToString() + "<>" + ddtotal.ToString();
                    // The difference is debit minus credit: debit 1200 and credit 1000 show 200,
                    // and a larger credit side gives a negative value.
                    this.FMTryCalculate.labJieDaiLj4.Text = "差额：" + (jdtotal - ddtotal).ToString();
                }

                if (jytotal == dytotal)
                {
                    this.FMTryCalculate.labJieDaiBlc1.Text = "借贷余额试算平衡";
                    this.FMTryCalculate.labJieDaiBlc2.Text = "借方余额总和=贷方余额总和";
                    this.FMTryCalculate.labJieDaiBlc3.Text = jytotal.ToString() + "=" + dytotal.ToString();
                    this.FMTryCalculate.labJieDaiBlc4.Text = "";
                }
                else
                {
                    this.FMTryCalculate.labJieDaiBlc1.Text = "!借贷余额试算不平衡";
                    this.FMTryCalculate.labJieDaiBlc2.Text = "借方余额总和<>贷方余额总和";
                    this.FMTryCalculate.labJieDaiBlc3.Text = jytotal.ToString() + "<>" + dytotal.ToString();
                    this.FMTryCalculate.labJieDaiBlc4.Text = "差额：" + (jytotal - dytotal).ToString();
                }

                // The overall result is balanced only when both the cumulative check and the
                // balance check pass.
                if (jdtotal == ddtotal && jytotal == dytotal)
                {
                    this.FMTryCalculate.labRs.Text = "试 算 平 衡";
                }
                else
                {
                    this.FMTryCalculate.labRs.Text = "试 算 不 平 衡";
                }

                // The list is cleared before it is refilled, so loading again does not duplicate
                // rows.
                System.Collections.Generic.List<FMSubjectBlcModel> fmsubjectblclist = FMSubjectBlcService.FindNotSetInitBlc(AcctID);
                this.FMTryCalculate.lstSubjlist.Items.Clear();
                for (int i = 0; i < fmsubjectblclist.Count; i++)
                {
                    ListViewItem lst = new ListViewItem();
                    // Columns are filled in order: subject code, name, INITDC, then INITVALUE.
                    lst.Text = ((FMSubjectModel)fmsubjectblclist[i]).SUBJCODE;
                    lst.SubItems.Add(((FMSubjectModel)fmsubjectblclist[i]).SUBJNAME);
                    lst.SubItems.Add(fmsubjectblclist[i].INITDC);
                    lst.SubItems.Add(fmsubjectblclist[i].INITVALUE.ToString());
                    this.FMTryCalculate.lstSubjlist.Items.Add(lst);
                }
            }
            catch (Exception ex)
            {
                // The form is passed as the owner of the error message box.
                MessageBoxEx.ShowEx(this.mFMTryCalculate, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// 退出事件
        /// </summary>
        /// <param name="sender">数据传递的参数</param>
        /// <param name="e">数据传递的参数</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.FMTryCalculate.Close();
        }
    }
}

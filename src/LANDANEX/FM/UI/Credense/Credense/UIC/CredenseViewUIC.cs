/*
 * Shows a single voucher read-only. The constructor copies the voucher's ID, type name, number and
 * accounting term from the form. OnFormLoad fetches the voucher by ID, or failing that by type
 * name, number and term, displays it and makes it the only entry of the voucher list. The toolbar
 * is hidden during the base load and shown again with only preview, print, help, close and the
 * reversal item visible. GetStatusForRefresh hides both status options.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using LANDANEX.Framework;


using LANDANEX.FM.Model.Credense.Credense;

using LANDANEX.FM.UI.Credense.CredType.UIC;
using LANDANEX.FM.UI.Credense.CredMould.UIC;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.Credense.Forms;

namespace LANDANEX.FM.UI.Credense.Credense.UIC
{
    /// <summary>
    /// 凭证查看Uic
    /// </summary>
    internal class CredenseViewUIC : CredenseUIC
    {
        #region 构造（来自维护界面）
        public CredenseViewUIC(FMCredenseForm businessForm)
            : base(businessForm)
        {
            // These values are read once here; the properties below change them only if set before
            // OnFormLoad runs.
            mCredNo = businessForm.CredNo;
            mCredTypeName = businessForm.CredTypeName;
            mCredid = businessForm.CredID;
            mAcctTerm = businessForm.AcctTerm;

        }
        #endregion

        #region 重写方法

        internal override void OnFormLoad(EventArgs e)
        {
            // The toolbar stays hidden while the base class loads and is shown again at the end,
            // after pruning.
            MFMCREDENSEFORM.tsToolStrip.Visible = false;
            base.OnFormLoad(e);

            //显示相应的数据
            if (mCredid != 0)
            {

                // An ID other than 0 takes priority; the lookup by type name runs only when the ID
                // is 0.
                FmCredenseModel = CredenseService.SelectCred(mCredid);
                ShowOneCredData(FmCredenseModel);

            }
            else if (mCredTypeName != "")
            {


                // A null type name also reaches this branch, because null differs from the empty
                // string. With neither an ID nor a name, nothing is fetched, and FmCredenseModel
                // keeps its earlier value.
                FmCredenseModel = CredenseService.SelectCred(AcctID, mCredTypeName, mCredNo,mAcctTerm);
                ShowOneCredData(FmCredenseModel);

            }
            // 预览 and 打印 act on the list's current voucher, which in the viewer is the one shown.
            LsCredense = FmCredenseModel == null ? null : new List<FMCredenseModel> { FmCredenseModel };
            // Index 0 points at the single voucher in the list before the button states are set.
            CurCredNum = 0;
            SetButtonState();
            // Items are kept by display text, so any other item is hidden, including ones added to
            // the toolbar later.
            for (int i = 0; i < MFMCREDENSEFORM.tsToolStrip.Items.Count; i++)
            {
                /***只保留预览，打印，帮助，关闭，冲账***/
                if ((MFMCREDENSEFORM.tsToolStrip.Items[i].Text != "预览") && (MFMCREDENSEFORM.tsToolStrip.Items[i].Text != "打印") && (MFMCREDENSEFORM.tsToolStrip.Items[i].Text != "帮助") && (MFMCREDENSEFORM.tsToolStrip.Items[i].Text != "关闭") && (MFMCREDENSEFORM.tsToolStrip.Items[i].Text != "冲账"))
                {
                    MFMCREDENSEFORM.tsToolStrip.Items[i].Visible = false;
                }
            }
            MFMCREDENSEFORM.tsToolStrip.Visible = true;
            this.MFMCREDENSEFORM.WindowState = FormWindowState.Normal;
        }
        #endregion

        #region 重写，设置刷新方式

        protected override int GetStatusForRefresh()
        {
            MFMCREDENSEFORM.rdbUndoOpt.Visible = false;
            MFMCREDENSEFORM.rdbDoneOpt.Visible = false;
            // Status 1 is returned for every refresh in the viewer, with the done and undo options
            // hidden.
            return 1;
        }
        #endregion

        #region 属性

        /// <summary>
        /// 凭证id
        /// </summary>
        public int CredId
        {
            set { mCredid = value; }
            get { return mCredid; }
        }
        /// <summary>
        /// 凭证类别名称
        /// </summary>
        public string CredTypeName
        {
            set { mCredTypeName = value; }
            get { return mCredTypeName; }
        }
        /// <summary>
        /// 凭证号
        /// </summary>
        public string CredNo
        {
            set { mCredNo = value; }
            get { return mCredNo; }
        }

        #endregion

        #region 字段

        int mCredid; //主键id
        string mCredTypeName;//凭证类别名称
        string mCredNo;//凭证号
        string mAcctTerm;//凭证账期
        #endregion

        /// <summary>
        /// 会计账期
        /// </summary>
        public string AcctTerm
        {
            get { return mAcctTerm; }
            set { mAcctTerm = value; }
        }
    }
}

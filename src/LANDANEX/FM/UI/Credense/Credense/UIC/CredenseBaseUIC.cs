/*
 * Provides shared helpers for voucher screens: it builds display labels for subjects and auxiliary
 * elements, and it opens voucher and template dialogs. Subject labels come from the list that
 * FMSubjectService.FindParentFMSubject returns. CredOption.ISALLOWALLSUBJ decides whether every
 * entry, or only the first and last, follows a bracketed code, and GetText strips that prefix off
 * again. The static ShowOneCredense overloads fill a new FMCredenseForm with a lookup key and a
 * Para4 class name, then show it modally. The template getters return the user's choice only when
 * the list dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.Credense.Credense.Forms;
using LANDANEX.FM.UI.BasicUIC;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using LANDANEX.FM.Model.Credense.Credense;
using Infragistics.Win;
using LANDANEX.FM.UI.Common;
using LANDANEX.FM.Model.SubjElement;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using LANDANEX.Framework;
using LANDANEX.FM.Model.Credense.CredMould;
using LANDANEX.FM.UI.Credense.CredMould.Forms;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.Credense.UIC
{
    class CredenseBaseUIC : FMCredBaseUIC
    {
        /// <summary>
        /// 当前业务视图
        /// </summary>
        FMCredenseForm mFMCredenseForm = null;
        /// <summary>
        /// Holds the same form the constructor receives, typed as FMCredenseForm so members here
        /// can use it without casting.
        /// </summary>
        internal FMCredenseForm MFMCREDENSEFORM
        {
            get { return mFMCredenseForm; }
            set { mFMCredenseForm = value; }
        }
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CredenseBaseUIC(FMCredenseForm businessForm)
            : base(businessForm)
        {
            try
            {
                mFMCredenseForm = businessForm;
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }

        }
        /// <summary>
        /// Builds a label of the form "[code]names" from the subject list for the current account
        /// and the given code. For code 1001 and entries A, B, C: with the option on, the result is
        /// "[1001]A/B/C"; with it off, "[1001]A/C"; with a single entry A, "[1001]A".
        /// </summary>
        public string GetSubjName(string subjCode)
        {
            try
            {
                List<FMSubjectModel> subjList = FMSubjectService.FindParentFMSubject(ApplicationContext.BusinessParameters.AcctID, subjCode);
                // A missing CredOption is treated the same as the option being off.
                if (CredOption != null && CredOption.ISALLOWALLSUBJ)
                {
                    string subjName = "";
                    // Joins every entry's name with "/", with no separator before the first entry.
                    for (int i = 0; i < subjList.Count; i++)
                    {
                        if (i == 0)
                            subjName = subjList[i].SUBJNAME;
                        else
                        subjName = subjName + "/" + subjList[i].SUBJNAME;
                    }
                    return "[" + subjCode + "]" + subjName;
                }
                else
                {
                    // For two or more entries, only the first and last names are kept and any
                    // middle entries are dropped.
                    if (subjList.Count != 1)
                    {
                        return "[" + subjCode + "]" + subjList[0].SUBJNAME + "/" + subjList[subjList.Count - 1].SUBJNAME;
                    }
                    else
                    {
                        return "[" + subjCode + "]" + subjList[0].SUBJNAME;
                    }
                }

            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Reverses the label format by returning whatever follows the first "]". "[1001]A/C" gives
        /// "A/C". Text with no "[" comes back unchanged, and text with "[" but no "]" gives an
        /// empty string.
        /// </summary>
        public string GetText(string text)
        {
            int pos_qc = text.IndexOf("[");
            if (pos_qc == -1)
            {
                return text;
            }
            else
            {
                pos_qc = text.IndexOf("]");
                if (pos_qc == -1)
                    return "";
                else
                    return text.Substring(pos_qc + 1);
            }
        }
        /// <summary>
        /// Same label rules as GetSubjName, but the lookup is by subject ID alone with no account.
        /// The bracketed code is read from the last list entry's SUBJCODE. For entries A and C
        /// where C has code 100101, the option-off result is "[100101]A/C".
        /// </summary>
        public string GetSubjNameByID(int subjID)
        {
            try
            {
                List<FMSubjectModel> subjList = FMSubjectService.FindParentFMSubject(subjID);
                if (CredOption != null && CredOption.ISALLOWALLSUBJ)
                {
                    string subjName = "";
                    for (int i = 0; i < subjList.Count; i++)
                    {
                        if (i == 0)
                            subjName = subjList[i].SUBJNAME;
                        else
                            subjName = subjName + "/" + subjList[i].SUBJNAME;
                    }
                    return "[" + subjList[subjList.Count - 1].SUBJCODE + "]" + subjName;
                }
                else
                {
                    if (subjList.Count != 1)
                    {
                        return "[" + subjList[subjList.Count - 1].SUBJCODE + "]" + subjList[0].SUBJNAME + "/" + subjList[subjList.Count - 1].SUBJNAME;
                    }
                    else
                    {
                        return "[" + subjList[subjList.Count - 1].SUBJCODE + "]" + subjList[0].SUBJNAME;
                    }
                }

            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// 获取科目核算辅助项名称
        /// </summary>
        public string GetElementName(FMCredItemModel creditem)
        {
            // Pieces are appended to this string with no separator, so two matches give a result
            // like "[01]X[302]Y".
            string result = "";
            try
            {
                // A SUBJID of 0 means no subject is set, so nothing is looked up.
                if (creditem == null || creditem.SUBJID == 0)
                {
                    return "";
                }
                List<FMSubjeltModel> subjeltList = FMSubjEltService.FindAllFMSubjelt(creditem.SUBJID);
                if (subjeltList == null || subjeltList.Count == 0)
                {
                    return "";
                }
                for (int i = 0; i < subjeltList.Count; i++)
                {
                    FMSubjeltModel subjelt = subjeltList[i];
                    // Only the BDGAGENCY and EXPECONOMIC element codes are handled. Each looks up
                    // the item using the voucher line's own field of the same meaning, and other
                    // element codes add nothing.
                    if (subjelt.REFFIELDCODE == "BDGAGENCY")
                    {
                        LANDANEX.DC.ElementItem elementItem = FMPTElementService.GetSingleElementItemByEltCode(
                            subjelt.REFFIELDCODE, AcctID, creditem.BDGAGENCY);
                        // An item whose ID is not positive adds nothing to the result, so a value
                        // that finds no item leaves the string unchanged.
                        if (elementItem.ElementItemID > 0)
                        {
                            result += string.Format("[{0}]{1}", elementItem.ElementItemCode, elementItem.ElemnetItemName);
                        }
                    }
                    if (subjelt.REFFIELDCODE == "EXPECONOMIC")
                    {
                        LANDANEX.DC.ElementItem elementItem = FMPTElementService.GetSingleElementItemByEltCode(
                            subjelt.REFFIELDCODE, AcctID, creditem.EXPECONOMIC);
                        if (elementItem.ElementItemID > 0)
                        {
                            result += string.Format("[{0}]{1}", elementItem.ElementItemCode, elementItem.ElemnetItemName);
                        }
                    }
                }
                return result;
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Opens one voucher by its internal ID in a centred modal dialog and returns only after
        /// the dialog closes.
        /// </summary>
        public static void ShowOneCredense(int credID)
        {
            try
            {
                FMCredenseForm form = new FMCredenseForm();
                form.CredID = credID;
                // This names the UIC class the form uses, which makes the opened voucher a
                // read-only view; it is built here and reads the voucher set above.
                form.Para4 = "LANDANEX.FM.UI.Credense.Credense.UIC.CredenseViewUIC";
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查看凭证明细
        /// </summary>
        /// <param name="acctTermMonth"></param>
        /// <param name="credTypeNameWithNo"></param>
        public static void ShowOneCredense(string acctTermMonth, string credTypeNameWithNo)
        {
            try
            {
                string credTypeName = "";
                string credNo = "";
                // Expects "type number" separated by the first space. For example, "Rec 15" gives
                // type "Rec" and number "15". Input with no space returns without showing
                // anything.
                int pos_qc = credTypeNameWithNo.IndexOf(" ");
                if (pos_qc == -1)
                {
                    return;
                }
                else
                {
                    credTypeName = credTypeNameWithNo.Substring(0, pos_qc);
                    credNo = credTypeNameWithNo.Substring(pos_qc + 1);
                    // A number of "0" or an empty number means there is no voucher to show.
                    if (credNo == "0" || credNo == "")
                    {
                        return;
                    }
                    FMCredenseForm form = new FMCredenseForm();
                    form.CredTypeName = credTypeName;
                    form.CredNo = credNo;
                    // The term is the first four characters of AcctBeginDate, a hyphen, then the
                    // month. A year prefix Y and month "05" give "Y-05".
                    form.AcctTerm = ApplicationContext.BusinessParameters.AcctBeginDate.Substring(0, 4) + "-" + acctTermMonth;
                    form.Para4 = "LANDANEX.FM.UI.Credense.Credense.UIC.CredenseViewUIC";
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查看凭证方法
        /// </summary>
        /// <param name="acctTermMonth">账套期间</param>
        /// <param name="credTypeName">凭证类型</param>
        /// <param name="credNO">凭证号</param>
        public static void ShowOneCredense(string acctTermMonth, string credTypeName, string credNO)
        {
            try
            {
                // Empty type, empty number or number "0" returns without opening a dialog.
                if (credTypeName == "" || credNO == "" || credNO == "0")
                {
                    return;
                }
                FMCredenseForm form = new FMCredenseForm();
                form.CredTypeName = credTypeName;
                form.CredNo = credNO;
                // Takes the year from AcctTerm, whereas the two-argument overload takes it from
                // AcctBeginDate.
                form.AcctTerm = ApplicationContext.BusinessParameters.AcctTerm.Substring(0, 4) + "-" + acctTermMonth;
                form.Para4 = "LANDANEX.FM.UI.Credense.Credense.UIC.CredenseViewUIC";
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 公开凭证模板功能允许调用
        /// <summary>
        /// Shows the template list dialog with Para4 naming its UIC class. OK returns the chosen
        /// template's item list, and any other result returns null. The empty list created first is
        /// replaced on both paths.
        /// </summary>
        public static List<LANDANEX.FM.Model.Credense.CredMould.FMCredMouldItemModel> GetCredMouldItem()
        {
            try
            {
                List<LANDANEX.FM.Model.Credense.CredMould.FMCredMouldItemModel> credMouldItemModelList = new List<LANDANEX.FM.Model.Credense.CredMould.FMCredMouldItemModel>();
                FMCredMouldListForm form = new FMCredMouldListForm();
                form.Para4 = "LANDANEX.FM.UI.Credense.CredMould.UIC.FMCredMouldListUIC";
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {

                    credMouldItemModelList = form.CredMouldModel.FMCredMouldItems;
                }
                else
                {
                    credMouldItemModelList = null;
                }
                return credMouldItemModelList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same dialog as GetCredMouldItem but returns the whole chosen template model, or
        /// null when the dialog is not closed with OK.
        /// </summary>
        public static FMCredMouldModel GetCredMould()
        {
            try
            {
                FMCredMouldModel credMouldModel = new FMCredMouldModel();
                FMCredMouldListForm form = new FMCredMouldListForm();
                form.Para4 = "LANDANEX.FM.UI.Credense.CredMould.UIC.FMCredMouldListUIC";
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {

                    credMouldModel = form.CredMouldModel;
                }
                else
                {
                    credMouldModel = null;
                }
                return credMouldModel;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}

/*
 * Drives the print dialog for an own-fund card. On Load it fills the period and type combos and,
 * from the fund type's DCTYPE, picks one of three print types whose template entries fill the
 * template combo. Preview and Print resolve the selected template path, load the card's items,
 * build one output row per item with uppercase Chinese numerals, date numerals and per-digit
 * amount columns, and hand the table to Print.printQuery. The print type model travels in the
 * template combo's Tag, and GetPrintFilePath relies on its PRINTCONFIGLIST order matching the
 * combo items. Print closes the dialog afterwards; Preview leaves it open.
 */
using System;
using Raltetec.Tools.Controls.DateTimeEx;
using LANDANEX.FM.Model;
using LANDANEX.FM.UI.ReportPrint;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.FM.UI.OwnFund.Forms;
using System.Collections;
using System.Collections.Generic;
using LANDANEX.Framework.DTO;
using System.Windows.Forms;
using System.Data;
using LANDANEX.FM.Model.BaseInfo;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.BaseInfo;
using LANDANEX.DC;
using LANDANEX.FM.Model.OwnFund;
using Raltetec.Tools.Controls.DateTimeEx;
using Raltetec.Tools.UtilityLib;
using System.IO;

namespace LANDANEX.FM.UI.OwnFund.UIC
{
    /// <summary>
    /// 打印功能控制层
    /// </summary>
    class OwnFundPrintUIC : OwnFundBase
    {
        /// <summary>
        /// Exposes the dialog form; the constructor sets it before wiring the form's events.
        /// </summary>
        internal OwnFundPrintForm MFMOwnFundPrintForm { get => mFMOwnFundPrintForm; set => mFMOwnFundPrintForm = value; }

        private OwnFundPrintForm mFMOwnFundPrintForm = null;

        #region 控制层构造函数
        /// <summary>
        /// 基金打印控制层构造函数
        /// </summary>
        /// <param name="fmfundtypeform"></param>
        public OwnFundPrintUIC(OwnFundPrintForm fmfundtypeform)
            : base(fmfundtypeform)
        {
            MFMOwnFundPrintForm = fmfundtypeform;
            MFMOwnFundPrintForm.Load += new EventHandler(OwnFundPrintForm_Load);
            MFMOwnFundPrintForm.btnPreview.Click += new EventHandler(btnPreview_Click);
            MFMOwnFundPrintForm.btnPrint.Click += new EventHandler(btnPrint_Click);
            MFMOwnFundPrintForm.btnSetConfig.Click += new EventHandler(btnSetConfig_Click);
            MFMOwnFundPrintForm.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        /// <summary>
        /// 取当前基金卡片的明细列表
        /// </summary>
        /// <returns>基金卡片明细列表</returns>
        internal List<FMOwnFundCardItemModel> GetPrintingOwnFundList()
        {
            // Loads the items of the form's current card by FUNDCARDID; any failure is rethrown
            // wrapped with a query message.
            try
            {

                string strFillDate = BusinessParameters.UserLoginTime.ToString();

                List<FMOwnFundCardItemModel> lsOwnFund = FMOwnFundCardItemService.FindOwnFundCardItemModelByCardID(this.MFMOwnFundPrintForm.CurOwnFundCardModel.FUNDCARDID);
                return lsOwnFund;
            }
            catch (Exception ex)
            {
                throw new Exception("查询数据时出现异常!", ex);
            }
        }


        /// <summary>
        /// 打印基金凭证
        /// </summary>
        /// <param name="preview"></param>
        /// <param name="printfilename"> </param>
        /// <param name="errMsg"> </param>
        /// <returns></returns>
        public bool PrintOwnFundVoucher(bool preview,string printfilename, ref string errMsg)
        {
            // The service is created before the try and used for every agency lookup in the loop.
            IDCService acctService = DCServiceFactory.GetDCService();

            try
            {
                // With a null or empty list the table stays empty, and printing still goes ahead
                // with no rows.
                List<FMOwnFundCardItemModel> lsOwnFund = GetPrintingOwnFundList();
                #region 查找要显示的信息，构造打印用的数据集



                //构造打印用的输出数据集
                DataTable tblOutPut = new DataTable("dt");
                // Columns added by name alone are string-typed, so amounts and dates end up stored
                // as text.
                tblOutPut.Columns.Clear();
                tblOutPut.Columns.Add("title");
                tblOutPut.Columns.Add("voucherbm");
                tblOutPut.Columns.Add("paydate");

                tblOutPut.Columns.Add("fundClassName");
                tblOutPut.Columns.Add("expfunc");
                tblOutPut.Columns.Add("expeconomic");

                tblOutPut.Columns.Add("year");
                tblOutPut.Columns.Add("month");
                tblOutPut.Columns.Add("day");
                tblOutPut.Columns.Add("yeardx");
                tblOutPut.Columns.Add("monthdx");
                tblOutPut.Columns.Add("daydx");

                tblOutPut.Columns.Add("bdgagency");
                tblOutPut.Columns.Add("bdgagencyname");
                tblOutPut.Columns.Add("bdgsector");
                tblOutPut.Columns.Add("bdgsectorName");
                tblOutPut.Columns.Add("paybdgagency");
                tblOutPut.Columns.Add("paybdgagencyname");

                tblOutPut.Columns.Add("payname");
                tblOutPut.Columns.Add("paybankname");
                tblOutPut.Columns.Add("payaccount");
                tblOutPut.Columns.Add("paybankno");

                tblOutPut.Columns.Add("reciname");
                tblOutPut.Columns.Add("recibankname");
                tblOutPut.Columns.Add("reciaccount");
                tblOutPut.Columns.Add("recibankno");

                tblOutPut.Columns.Add("amt");
                tblOutPut.Columns.Add("amtdx");
                tblOutPut.Columns.Add("amtxx");

                // Digit columns for the boxed amount, from the 10^9 place down to the second
                // decimal place; GetOffSetXx fills each one from the matching power of ten.
                tblOutPut.Columns.Add("亿十位");
                tblOutPut.Columns.Add("亿位");
                tblOutPut.Columns.Add("千万位");
                tblOutPut.Columns.Add("百万位");
                tblOutPut.Columns.Add("十万位");
                tblOutPut.Columns.Add("万位");
                tblOutPut.Columns.Add("千位");
                tblOutPut.Columns.Add("百位");
                tblOutPut.Columns.Add("十位");
                tblOutPut.Columns.Add("元位");
                tblOutPut.Columns.Add("角位");
                tblOutPut.Columns.Add("分位");
                tblOutPut.Columns.Add("abs");

                tblOutPut.Columns.Add("lei");
                tblOutPut.Columns.Add("kuan");
                tblOutPut.Columns.Add("xiang");
                tblOutPut.Columns.Add("yhfl");
                tblOutPut.Columns.Add("dfkm");

                //1、列出明细数据
                if (lsOwnFund != null && lsOwnFund.Count > 0)
                {
                    DataRow dr;
                    FMOwnFundCardItemModel model;

                    for (int i = 0; i < lsOwnFund.Count; i++)//输出打印数据
                    {
                        dr = tblOutPut.NewRow();

                        model = lsOwnFund[i];

                        dr["title"] = BusinessParameters.UserLoginTime.ToString(DateTimeTypes.ChineseDate);
                        dr["voucherbm"] = model.FUNDITEMNO;
                        // PAYDATE is overwritten with FILLDATE on the loaded model before use, so
                        // the printed pay date is always the fill date.
                        model.PAYDATE = model.FILLDATE;
                        dr["paydate"] = model.PAYDATE;
                        dr["fundClassName"] = "";
                        dr["expfunc"] = "";
                        dr["expeconomic"] = "";
                        // The substrings take the year from 0-3, the month from 5-6 and the day
                        // from 8-9; an empty date leaves all six date columns blank.
                        if (model.PAYDATE.Length > 0)
                        {
                            dr["year"] = model.PAYDATE.Substring(0, 4);
                            dr["month"] = model.PAYDATE.Substring(5, 2);
                            dr["day"] = model.PAYDATE.Substring(8, 2);
                            dr["yeardx"] = ConvertDateToDx(model.PAYDATE.Substring(0, 4));
                            dr["monthdx"] = ConvertDateToDx(model.PAYDATE.Substring(5, 2));
                            dr["daydx"] = ConvertDateToDx(model.PAYDATE.Substring(8, 2));

                        }
                        // Zero means no agency; otherwise the agency and sector columns both take
                        // the code and name of the same UNITINFO element item.
                        if (model.BDGAGENCY != 0)
                        {
                            ElementItem regionItem = acctService.GetSingleElementItem("UNITINFO", model.BDGAGENCY);
                            dr["bdgagency"] = regionItem.ElementItemCode;
                            dr["bdgagencyname"] = regionItem.ElemnetItemName;
                            dr["bdgsector"] = regionItem.ElementItemCode;
                            dr["bdgsectorName"] = regionItem.ElemnetItemName;
                        }
                        if (model.PAYBDGAGENCY != 0)
                        {
                            ElementItem regionItem = acctService.GetSingleElementItem("UNITINFO", model.PAYBDGAGENCY);
                            dr["paybdgagency"] = regionItem.ElementItemCode;
                            dr["paybdgagencyname"] = regionItem.ElemnetItemName;
                        }

                        dr["payname"] = model.PAYNAME;
                        dr["paybankname"] = model.PAYBANKNAME;
                        dr["payaccount"] = model.PAYACCOUNT;
                        dr["paybankno"] = model.PAYBANKNO;

                        dr["reciname"] = model.RECINAME;
                        dr["recibankname"] = model.RECIBANKNAME;
                        dr["reciaccount"] = model.RECIACCOUNT;
                        dr["recibankno"] = model.RECIBANKNO;

                        dr["amt"] = model.AMT;
                        // amtdx gets the uppercase numeral text, while amt and amtxx both hold the
                        // plain amount.
                        dr["amtdx"] = ConvertMoneyToDx(model.AMT);
                        dr["amtxx"] = model.AMT;

                        // Each column receives the digit at that place, a currency sign one place
                        // left of the leading digit, or empty; see GetOffSetXx.
                        dr["亿十位"] = GetOffSetXx(model.AMT, 1000000000);
                        dr["亿位"] = GetOffSetXx(model.AMT, 100000000);
                        dr["千万位"] = GetOffSetXx(model.AMT, 10000000);
                        dr["百万位"] = GetOffSetXx(model.AMT, 1000000);
                        dr["十万位"] = GetOffSetXx(model.AMT, 100000);
                        dr["万位"] = GetOffSetXx(model.AMT, 10000);
                        dr["千位"] = GetOffSetXx(model.AMT, 1000);
                        dr["百位"] = GetOffSetXx(model.AMT, 100);
                        dr["十位"] = GetOffSetXx(model.AMT, 10);
                        dr["元位"] = GetOffSetXx(model.AMT, 1);
                        // The fractional places reuse p = 1 on the amount scaled by 10 and 100:
                        // 1234.56 becomes 12345 and 123456, whose last digits 5 and 6 fill the two
                        // columns.
                        dr["角位"] = GetOffSetXx(model.AMT * 10, 1);
                        dr["分位"] = GetOffSetXx(model.AMT * 100, 1);
                        dr["abs"] = model.DIGEST;


                        // Fixed classification codes, the same for every row.
                        dr["lei"] = "201";
                        dr["kuan"] = "01";
                        dr["xiang"] = "01";
                        dr["yhfl"] = " ";
                        dr["dfkm"] = " ";

                        tblOutPut.Rows.Add(dr);
                    }
                }
                #endregion

                long acctid = BusinessParameters.AcctID;
                //加载报表模版
                if (!File.Exists(printfilename))
                {
                    // errMsg is set only here: a missing template returns false without printing,
                    // after the table has already been built.
                    errMsg = "模板文件不存在!";
                    return false;
                }

                ArrayList PageColumnList = new ArrayList();
                ArrayList expressionList = new ArrayList();

                tblOutPut.TableName = "dt";

                int pageCount = 0;
                // pageCount is passed as 0 and both lists empty; the last argument is the print
                // title text.
                Print.printQuery(printfilename, preview, tblOutPut, PageColumnList, expressionList, pageCount, "拨款凭证");
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private string GetPrintFilePath()
        {
            try
            {

                string printFileName = "";

                // Tag holds the print type set in Load; without it, or without template entries,
                // there is no path.
                if (MFMOwnFundPrintForm.comPrintFileList.Tag != null
                    && MFMOwnFundPrintForm.comPrintFileList.Items.Count > 0)
                {
                    FMPrintTypeModel printModel = (FMPrintTypeModel)MFMOwnFundPrintForm.comPrintFileList.Tag;

                    // The entry is taken by the combo's SelectedIndex, which relies on Load having
                    // added the items in PRINTCONFIGLIST order.
                    FMPrintConfigModel printCfgModel = printModel.PRINTCONFIGLIST[MFMOwnFundPrintForm.comPrintFileList.SelectedIndex];
                    // An app setting named FM_PrintFile_ plus PRINTID overrides the template when
                    // it names an existing file; otherwise the file is taken from the report
                    // folder under the startup path.
                    string strTemp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_PrintFile_" + printCfgModel.PRINTID);
                    if (strTemp != null && strTemp != "" && File.Exists(strTemp))
                    {
                        printFileName = strTemp;
                    }
                    else
                    {
                        printFileName = Application.StartupPath.TrimEnd("\\".ToCharArray()) + "\\report\\" + printCfgModel.FILENAME;
                    }

                    // The chosen candidate must exist; callers treat the empty string as template
                    // not found.
                    if (File.Exists(printFileName))
                    {
                        return printFileName;
                    }
                    else { return ""; }

                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                // Any exception also yields an empty path.
                return "";
            }
        }
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>


        private void OwnFundPrintForm_Load(object sender, EventArgs e)
        {
            try
            {

                IFMPrintTypeService printTypeService = FMBOFactory.GetFMPrintTypeService();


                int i = 0;


                // Year and month come from the login time, not from the card.
                string year = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Year.ToString();
                int month = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Month;

                MFMOwnFundPrintForm.cmbDate.Items.Clear();
                MFMOwnFundPrintForm.cmbDate.Items.Add("所有");

                // Index 0 is the all entry, then i runs 1 to 13, giving year-01 to year-13, so
                // SelectedIndex = month lands on the current month: month 3 selects year-03.
                for (i = 1; i < 14; i++)
                {
                    MFMOwnFundPrintForm.cmbDate.Items.Add(year + "-" + i.ToString("00"));
                }
                MFMOwnFundPrintForm.cmbDate.SelectedIndex = month;

                //凭证类型
                MFMOwnFundPrintForm.cmbCredType.Items.Clear();
                // Only the current fund type is offered, and the combo is disabled.
                MFMOwnFundPrintForm.cmbCredType.Items.Add(MFMOwnFundPrintForm.CurOwnFundTypeModel.OWNFUNDTYPENAME);
                MFMOwnFundPrintForm.cmbCredType.SelectedIndex = 0;
                MFMOwnFundPrintForm.cmbCredType.Enabled = false;

                FMPrintTypeModel printModel = null;
                MFMOwnFundPrintForm.comPrintFileList.Items.Clear();

                // DCTYPE 0, 1 and any other value each map to a different print type code.
                if (MFMOwnFundPrintForm.CurOwnFundTypeModel.DCTYPE == 0)
                {
                    printModel = printTypeService.Find("0701");
                }
                else if (MFMOwnFundPrintForm.CurOwnFundTypeModel.DCTYPE == 1)
                {
                    printModel = printTypeService.Find("0702");
                }
                else
                {
                    printModel = printTypeService.Find("0703");
                }

                // The model is stored in Tag even when null; GetPrintFilePath and
                // btnSetConfig_Click read it from there.
                MFMOwnFundPrintForm.comPrintFileList.Tag = printModel;
                if (printModel != null && printModel.PRINTCONFIGLIST != null)
                {
                    for (i = 0; i < printModel.PRINTCONFIGLIST.Count; i++)
                    {
                        MFMOwnFundPrintForm.comPrintFileList.Items.Add(printModel.PRINTCONFIGLIST[i].PRINTNAME);
                    }

                    // The first template is preselected; this runs only when a print type and its
                    // PRINTCONFIGLIST were found.
                    MFMOwnFundPrintForm.comPrintFileList.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("初始化时出现异常!", ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            MFMOwnFundPrintForm.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            string errMsg = "";
            try
            {
                // The path is resolved again on each click; an empty path becomes an exception
                // shown through ShowErrorMsg.
                string printFileName = GetPrintFilePath();
                if (printFileName != null && printFileName != "")
                {
                    // The dialog closes once PrintOwnFundVoucher returns, whether it returned true
                    // or false; an exception skips the Close.
                    PrintOwnFundVoucher(false, printFileName, ref errMsg);
                    MFMOwnFundPrintForm.Close();
                }
                else
                {
                    throw new Exception("未找到打印模版文件!");
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("打印预览时出现异常！", ex);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            string errMsg = "";
            try
            {
                string printFileName = GetPrintFilePath();
                if (printFileName != null && printFileName != "")
                {
                    // Preview keeps the dialog open, so the user can preview again or print.
                    PrintOwnFundVoucher(true, printFileName, ref errMsg);
                }
                else
                {
                    throw new Exception("未找到打印模版文件!");
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("打印预览时出现异常！", ex);
            }
        }

        private void btnSetConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the template selection dialog modally over this form with the current
                // print type; nothing is read back from it here.
                PrintFileSelectForm frmConfig = new PrintFileSelectForm();


                FMPrintTypeModel printModel = (FMPrintTypeModel)MFMOwnFundPrintForm.comPrintFileList.Tag;
                frmConfig.CurFMPrintTypeModel = printModel;

                frmConfig.ShowDialog(MFMOwnFundPrintForm);



            }
            catch (Exception ex)
            {
                ShowErrorMsg("设置打印模版时出现异常！", ex);
            }
        }


        /// <summary>
        /// Returns the digit at place p, a currency sign one place above the leading digit, or
        /// empty. For 1234.56: p 1000 gives 1; p 10000 gives intAmt 0 and 12345.6/10000 is at least
        /// 1, so the sign; p 100000 gives empty. Zero and negative amounts never give a positive
        /// quotient or reach 1, so every place is empty.
        /// </summary>
        private string GetOffSetXx(decimal amt, int p)
        {
            long intAmt = (long)(amt / p);

            if (intAmt > 0)
            {
                return intAmt.ToString().Substring(intAmt.ToString().Length - 1);
            }
            else
            {
                if (amt * 10 / p >= 1)
                {
                    return "￥";
                }
                return "";
            }
        }

        /// <summary>
        /// 把金额转换为大写
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        protected string ConvertMoneyToDx(decimal amount)
        {
            try
            {
                // Amounts above 999999999999.99 exceed the twelve integer units in aNumUp and
                // return empty.
                if (amount > 999999999999.99m)
                {
                    return "";

                }

                //0.转换为字符串，是为了能够调用特有的TrimStart()和TrimEnd() 
                String sAmount = amount.ToString().Trim().TrimStart('0');

                //1.去掉末尾的零
                if (sAmount.IndexOf(".") != -1)
                {
                    // Trailing fractional zeros are dropped, so 1200.50 becomes 1200.5.
                    sAmount = sAmount.TrimEnd('0');
                    if (sAmount.EndsWith("."))
                        sAmount.Replace(".", "");
                }

                String[] aNumUp = new string[] { "仟", "佰", "拾", "亿", "仟", "佰", "拾", "万", "仟", "佰", "拾", "元", "点", "角", "分" };/*汉字金额单位*/
                String[] aNumCh = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };/*汉字金额数字*/
                int iNumIndex;
                int iCNumIndex;

                iNumIndex = sAmount.IndexOf('.'); /*根据小数点定位*/
                String bSatisfiedAccuracy = "";
                if (iNumIndex == -1)
                {
                    bSatisfiedAccuracy = "整";
                }
                else
                {

                    // The 整 suffix is added when there is no point or at most one fractional digit
                    // remains, e.g. 1200.5 (length 6, point at 4).
                    if ((sAmount.Length - iNumIndex) <= 2)
                    {
                        bSatisfiedAccuracy = "整";
                    }
                    else
                    {
                        bSatisfiedAccuracy = "";
                    }
                }

                // Without a point, the integer part runs to the end of the string.
                if (iNumIndex < 0)
                {
                    iNumIndex = sAmount.Length;
                }


                // Aligns the last integer digit with the 元 unit at index 11: 1200.5 has iNumIndex
                // 4, so the offset is 15 - 4 - 3 = 8 and digit 0 uses index 8. Fractional digits
                // land on 13 and 14 because the point itself is skipped; a third fractional digit
                // indexes past the table, and the catch returns empty.
                iCNumIndex = aNumUp.Length - iNumIndex - 3;
                string resultDx = "";
                bool show = true;

                for (int i = 0; i < sAmount.Length; i++)
                {
                    if (i == iNumIndex)
                    {//当是小数点位置时，跳过当前循环，进入下一循环
                        continue;
                    }


                    string tmp = aNumUp[i + iCNumIndex];


                    // A nonzero digit emits its numeral plus its unit; a zero at a section unit
                    // (亿, 万, 元, 分) emits only the unit; any other zero emits the zero numeral.
                    if (sAmount[i] != '0')
                    {
                        resultDx += aNumCh[int.Parse(sAmount[i].ToString())] + tmp;
                        show = true;
                    }
                    else if (tmp == "亿"
                        || tmp == "万"
                        || tmp == "元"
                        || tmp == "分")
                    {
                        // show keeps a section unit from being emitted twice in a row; a nonzero
                        // digit or a plain zero sets it again.
                        if (show)
                        {
                            resultDx += tmp;
                            show = false;
                        }

                    }
                    else
                    {
                        resultDx += "零";
                        show = true;
                    }
                }

                // The replace chain drops zeros before section units and collapses runs of zeros:
                // 1200.5 builds 壹仟贰佰零元伍角, 零元 becomes 元, and 整 is appended. Zero input trims to an
                // empty or point-only string and returns just 整; negative input fails in int.Parse
                // on the sign and returns empty.
                return resultDx.Replace("零零亿", "亿").Replace("零亿", "亿").Replace("零零零万", "万").Replace("零零万", "万").Replace("零万", "万").Replace("零零零元", "元").Replace("零零元", "元").Replace("零元", "元").Replace("亿万", "亿").Replace("零零零", "零").Replace("零零", "零") + bSatisfiedAccuracy;

            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Maps each character of a digit string to its numeral, e.g. "05" to two numerals; an
        /// empty string returns empty, and a non-digit character makes Convert.ToInt32 throw.
        /// </summary>
        protected string ConvertDateToDx(String date)
        {
            String[] aNumCh = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };/*汉字金额数字*/

            string result = "";

            if (date.Length > 0)
            {
                for (int i = 0; i < date.Length; i++)
                {

                    int tmp = Convert.ToInt32(date.Substring(i, 1));


                    result += aNumCh[tmp];



                }
            }
            return result;


        }


    }




}

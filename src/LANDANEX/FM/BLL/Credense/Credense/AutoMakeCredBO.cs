/*
 * Builds and saves one voucher from a set of imported payment records, and saves or deletes the
 * records kept out of matching. AutoMakeOneCredence stores the caller's FMMakeCredModel in a field
 * and validates through the credense service. It then calls GenerateCred to build the header and
 * rows into the credense field, and passes that field to SaveCred. GenerateCred picks a row layout
 * from CREDSTYLE and calls FillModel once per row. FillModel copies matching properties by
 * reflection, resolves the subject and fills empty auxiliary fields, opening a modal selection
 * dialog when no remembered value exists. The make-cred model and the credense model live in
 * shared fields, so an instance builds one voucher at a time, and the model must be stored before
 * GenerateCred runs.
 */
using System;
using System.Collections.Generic;

using System.Data.Common;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.BLL.Account;
using LANDANEX.FM.Model.Account;
using LANDANEX.FM.Model.BaseInfo;
using LANDANEX.FM.BLL.BaseInfo;
using LANDANEX.Framework;
using LANDANEX.FM.UI.Common;
using LANDANEX.FM.Model;
using System.Windows.Forms;
using System.Reflection;
using LANDANEX.DC;
using System.Data;
using LANDANEX.FM.Model.Common;
using LANDANEX.FM.Model.Credense.Credense;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.BLL.Credense.Credense
{
    public class AutoMakeCredBO : FMBaseBO, IAutoMakeCredService, LANDANEX.FM.BLL.IFMManageService
    {
        /// <summary>
        /// Credense service that supplies the voucher id, the row ids, the voucher number and the
        /// server time, and that does the validation, the saving and the exclusion saves and
        /// deletes.
        /// </summary>
        IFMCredenseService iCredenseService;
        FM.BLL.SubjElement.IFMElementService iFMElementService;
        FM.BLL.BaseInfo.IFMAcctAbstService iAcctAbstService;
        /// <summary>
        /// Voucher under construction. GenerateCred replaces it on each run, FillModel reads its
        /// CREDID, and AutoMakeOneCredence hands it to SaveCred. It is reset to an empty model when
        /// a row fails.
        /// </summary>
        LANDANEX.FM.Model.Credense.Credense.FMCredenseModel credense;
        /// <summary>
        /// Written by FillModel with the extended child subject it resolves, so it holds the last
        /// one found.
        /// </summary>
        LANDANEX.FM.Model.SubjElement.FMSubjectModel subjectModel;
        SubjElement.IFMSubjectService iSubjectService;
        private FM.BLL.SubjElement.IFMSubjeltService iFMSubjEltService;
        LANDANEX.FM.BLL.Account.IFMAccountService iAccountService;
        /// <summary>
        /// Input of the current call. GenerateCred, FillModel and SelectElementItem read it, and
        /// FillModel and SelectElementItem update its BlnByDefault flag and DicPreElement map.
        /// </summary>
        LANDANEX.FM.Model.FMMakeCredModel fmmakecredModel;

        /// <summary>
        /// Resolves all six services from FMBOFactory, and a factory failure reaches the caller as
        /// the same exception.
        /// </summary>
        public AutoMakeCredBO()
        {
            try
            {
                iCredenseService = FMBOFactory.GetFMCredenseService();
                iAcctAbstService = FMBOFactory.GetFMAcctAbstService();
                iSubjectService = FMBOFactory.GetFMSubjectService();
                iAccountService = FMBOFactory.GetFMAccountService();
                iFMElementService = FMBOFactory.GetFMElementService();
                iFMSubjEltService = FMBOFactory.GetFMSubjeltService();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 根据导入的支付对账数据生成凭证
        /// </summary>
        /// <param name="fmbusinessparas"></param>
        /// <param name="fmmakecredmodel"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool AutoMakeOneCredence(LANDANEX.FM.Model.Common.FMBusinessParameters fmbusinessparas, LANDANEX.FM.Model.FMMakeCredModel fmmakecredmodel, ref string errMsg)
        {
            try
            {
                // This must be stored first, because GenerateCred and FillModel read the input
                // only through this field.
                this.fmmakecredModel = fmmakecredmodel;
                int res = 0;
                // Each voucher starts with the remember-choice flag cleared, and FillModel clears
                // it again before every dialog.
                fmmakecredModel.BlnByDefault = false;
                // If validation fails, false is returned with errMsg as the service set it, and no
                // rows are built.
                if (iCredenseService.ValidateNewCred(fmbusinessparas.AcctID, fmbusinessparas, ref errMsg))
                {
                    // When a row fails, GenerateCred leaves credense as an empty model, so
                    // returning here keeps that model away from SaveCred.
                    if (!this.GenerateCred(ref errMsg))
                        return false;

                    // SaveCred receives the fully built credense field, and res is passed by
                    // reference for the service to fill.
                    if (iCredenseService.SaveCred(fmbusinessparas.AcctID, fmbusinessparas, credense, ref res, ref errMsg))
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                // Any failure is wrapped in a new Exception with the same message and the original
                // as inner exception. This includes the auxiliary-item exception thrown inside
                // FillModel.
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// 导入支付对账无法对账的数据排除并保存到数据库
        /// </summary>
        /// <param name="FMBusinessParas"></param>
        /// <param name="fmmakecredmodel"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool ExcludeMakeCredence(LANDANEX.FM.Model.Common.FMBusinessParameters FMBusinessParas, LANDANEX.FM.Model.FMMakeCredModel fmmakecredmodel, ref string errMsg)
        {
            this.fmmakecredModel = fmmakecredmodel;
            try
            {
                // The account id is read from ApplicationContext, while the other arguments are
                // the passed parameters and the model's LSPayImpRecord list.
                if (iCredenseService.SaveExcludeInfo(ApplicationContext.BusinessParameters.AcctID, FMBusinessParas, fmmakecredmodel.LSPayImpRecord, ref errMsg))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// 从数据库删除支付导入对账没有对好的数据
        /// </summary>
        /// <param name="FMBusinessParas"></param>
        /// <param name="fmmakecredmodel"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool DeleteExcludeReco(LANDANEX.FM.Model.Common.FMBusinessParameters FMBusinessParas, LANDANEX.FM.Model.FMMakeCredModel fmmakecredmodel, ref string errMsg)
        {
            this.fmmakecredModel = fmmakecredmodel;
            try
            {
                // Takes the same account source and record list as ExcludeMakeCredence, but calls
                // the service's delete instead of its save.
                if (iCredenseService.DeleteExcludeInfo(ApplicationContext.BusinessParameters.AcctID, FMBusinessParas, fmmakecredmodel.LSPayImpRecord, ref errMsg))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// 自动生成凭证
        /// </summary>
        /// <returns></returns>
        private bool GenerateCred(ref string errMsg)
        {
            // Voucher rows, and the import-record links. Each link carries the RECOID of the row
            // it belongs to.
            List<LANDANEX.FM.Model.Credense.Credense.FMCredItemModel> LSItem;
            List<LANDANEX.FM.Model.Credense.Credense.FMPayImpRecoItemModel> LSPayImpRecoItem;

            try
            {
                // A new model on each run, so nothing from an earlier voucher stays in the field.
                credense = new LANDANEX.FM.Model.Credense.Credense.FMCredenseModel();
                LSItem = new List<FMCredItemModel>();
                LSPayImpRecoItem = new List<FMPayImpRecoItemModel>();

                credense.ACCTID = ApplicationContext.BusinessParameters.AcctID;
                credense.ACCTTERM = ApplicationContext.BusinessParameters.AcctTerm;
                credense.APPNUM = fmmakecredModel.APPNUM;
                // CREDID must be set before any row is filled, because FillModel copies
                // credense.CREDID into every row.
                credense.CREDID = iCredenseService.GetSno();
                credense.CREDSTATUS = 1;
                credense.CREDTYPEID = fmmakecredModel.CREDTYPEID;
                credense.ISAUTO = 1;
                credense.MAKEDATE = fmmakecredModel.MAKEDATE;
                credense.MAKER = ApplicationContext.BusinessParameters.UserID;
                // "HH" is a 24-hour format, so 1 PM and 1 AM record different times.
                credense.MAKETIME = iCredenseService.GetServerData().ToString("HH:mm:ss");
                credense.LSPayImpRecoModel = fmmakecredModel.LSPayImpRecord;
                // itemCount comes from LSFMBASEMODEL, and LSPayImpRecoItem is read at the same
                // indexes, so it needs at least that many entries in matching order.
                int itemCount = fmmakecredModel.LSFMBASEMODEL.Count;
                int i = 0;

                // Each style lays the rows out in its own way. A CREDSTYLE outside 0 to 3 matches
                // no case, which leaves both lists empty.
                switch (fmmakecredModel.CREDSTYLE)
                {
                    case 0: //按笔分录
                        i = 0;
                        for (; i < itemCount; i++)
                        {
                            LANDANEX.FM.Model.Credense.Credense.FMCredItemModel tmpItemModeldebit = new LANDANEX.FM.Model.Credense.Credense.FMCredItemModel();
                            // On a debit failure the partial voucher is dropped before returning.
                            if (!FillModel(tmpItemModeldebit, fmmakecredModel.LSFMBASEMODEL[i], "借", ref errMsg))
                            {
                                credense = new LANDANEX.FM.Model.Credense.Credense.FMCredenseModel();
                                return false;
                            }
                            // The debit and credit of source i are numbered 2i and 2i+1, so three
                            // sources give rows 0 to 5.
                            tmpItemModeldebit.RECONO = 2 * i;

                            FMCredItemModel tmpItemModelcredit0 = new LANDANEX.FM.Model.Credense.Credense.FMCredItemModel();
                            FillModel(tmpItemModelcredit0, fmmakecredModel.LSFMBASEMODEL[i], "贷", ref errMsg);
                            tmpItemModelcredit0.RECONO = 2 * i + 1;

                            LSItem.Add(tmpItemModeldebit);
                            LSItem.Add(tmpItemModelcredit0);

                            // There is one link per row. Both copies keep the import record's own
                            // VOUCHERNO and differ only in RECOID.
                            FMPayImpRecoItemModel itmpdebit = GetCopyFromModel(fmmakecredModel.LSPayImpRecoItem[i], tmpItemModeldebit.RECOID);
                            FMPayImpRecoItemModel itmpcredit = GetCopyFromModel(fmmakecredModel.LSPayImpRecoItem[i], tmpItemModelcredit0.RECOID);

                            LSPayImpRecoItem.Add(itmpdebit);
                            LSPayImpRecoItem.Add(itmpcredit);
                        }
                        break;
                    case 1:  //借方合并 
                        // Running total of the debit amounts, already sign-adjusted by FillModel,
                        // for the single credit row.
                        decimal totalFund = 0;
                        i = 0;
                        for (; i < itemCount; i++)
                        {
                            LANDANEX.FM.Model.Credense.Credense.FMCredItemModel tmpItemModeldebit = new LANDANEX.FM.Model.Credense.Credense.FMCredItemModel();
                            if (!FillModel(tmpItemModeldebit, fmmakecredModel.LSFMBASEMODEL[i], "借", ref errMsg))
                            {
                                credense = new LANDANEX.FM.Model.Credense.Credense.FMCredenseModel();
                                return false;
                            }

                            totalFund += tmpItemModeldebit.FUNDS;
                            // Debits are numbered from 1, so three sources give RECONO 1, 2 and 3.
                            tmpItemModeldebit.RECONO = i + 1;
                            LSItem.Add(tmpItemModeldebit);

                            FMPayImpRecoItemModel itmpdebit = GetCopyFromModel(fmmakecredModel.LSPayImpRecoItem[i], tmpItemModeldebit.RECOID);

                            LSPayImpRecoItem.Add(itmpdebit);
                        }

                        FMCredItemModel tmpItemModelcredit = new LANDANEX.FM.Model.Credense.Credense.FMCredItemModel();
                        // The merged credit row takes its subject and other fields from the last
                        // source row, and its amount is then replaced by the total. This reads
                        // index itemCount - 1, so at least one source row is expected.
                        FillModel(tmpItemModelcredit, fmmakecredModel.LSFMBASEMODEL[itemCount - 1], "贷", ref errMsg);
                        // After the loop i equals itemCount, so with three sources this credit row
                        // is numbered 5.
                        tmpItemModelcredit.RECONO = i + 2;
                        tmpItemModelcredit.FUNDS = totalFund;
                        LSItem.Add(tmpItemModelcredit);


                        // These links are made after FillModel has given the credit row its
                        // RECOID, and each source record gets one link to it.
                        i = 0;
                        for (; i < itemCount; i++)
                        {
                            FMPayImpRecoItemModel itmpcredit = GetCopyFromModel(fmmakecredModel.LSPayImpRecoItem[i], tmpItemModelcredit.RECOID);
                            LSPayImpRecoItem.Add(itmpcredit);
                        }
                        break;
                    case 2://按预算单位分类汇总： 当前所有凭证均属于同一预算单位
                        List<FMPayImpRecoItemModel> Lstemp = new List<FMPayImpRecoItemModel>();
                        decimal totalFund2 = decimal.Zero;
                        int oldBdgAgency = 0;

                        // The sort reorders LSFMBASEMODEL in place, and the import records are put
                        // in the same order in lsRecoSorted, so index i still pairs the two lists.
                        List<FMCredBaseModel> lsBaseOrig = new List<FMCredBaseModel>(fmmakecredModel.LSFMBASEMODEL);
                        fmmakecredModel.LSFMBASEMODEL.Sort(delegate(FMCredBaseModel x, FMCredBaseModel y)
                        {
                            return Comparer<int>.Default.Compare(x.BDGAGENCY, y.BDGAGENCY);
                        });
                        List<FMPayImpRecoItemModel> lsRecoSorted = new List<FMPayImpRecoItemModel>();
                        for (int k = 0; k < itemCount; k++)
                        {
                            FMCredBaseModel sortedBase = fmmakecredModel.LSFMBASEMODEL[k];
                            // Matching by reference finds the original position even when rows
                            // have equal BDGAGENCY or equal field values.
                            int origIdx = lsBaseOrig.FindIndex(delegate(FMCredBaseModel b) { return object.ReferenceEquals(b, sortedBase); });
                            // Blanking the found slot means a row object listed twice maps to its
                            // second position on the next match, not to the first again.
                            lsBaseOrig[origIdx] = null;
                            lsRecoSorted.Add(fmmakecredModel.LSPayImpRecoItem[origIdx]);
                        }

                        // The first row's agency seeds the first group, so the list must not be
                        // empty here.
                        oldBdgAgency = fmmakecredModel.LSFMBASEMODEL[0].BDGAGENCY;
                        i = 0;
                        for (; i < itemCount; i++)
                        {
                            FMCredItemModel tmpItemModeldebit = new LANDANEX.FM.Model.Credense.Credense.FMCredItemModel();
                            if (!FillModel(tmpItemModeldebit, fmmakecredModel.LSFMBASEMODEL[i], "借", ref errMsg))
                            {
                                credense = new LANDANEX.FM.Model.Credense.Credense.FMCredenseModel();
                                return false;
                            }

                            // This overload takes VOUCHERNO from the sorted base row and leaves
                            // RECOID unset, and the next line fills it with the debit row's id.
                            FMPayImpRecoItemModel itmpdebit = GetCopyFromModel(lsRecoSorted[i], fmmakecredModel.LSFMBASEMODEL[i]);
                            itmpdebit.RECOID = tmpItemModeldebit.RECOID;
                            LSPayImpRecoItem.Add(itmpdebit);

                            // An agency change closes the previous group. Its credit row is built
                            // from row i-1, the last row of that group, and receives the group's
                            // total.
                            if (oldBdgAgency != fmmakecredModel.LSFMBASEMODEL[i].BDGAGENCY)
                            {
                                oldBdgAgency = fmmakecredModel.LSFMBASEMODEL[i].BDGAGENCY;
                                FMCredItemModel tmpCreditModel = new LANDANEX.FM.Model.Credense.Credense.FMCredItemModel();
                                FillModel(tmpCreditModel, fmmakecredModel.LSFMBASEMODEL[i - 1], "贷", ref errMsg);
                                tmpCreditModel.FUNDS = totalFund2;
                                // With sorted agencies A, A, B the rows come out as debit 1, debit
                                // 3 and credit 4 for A, then debit 5 and the final credit 6 for B.
                                tmpCreditModel.RECONO = 2 * i;
                                totalFund2 = decimal.Zero;
                                LSItem.Add(tmpCreditModel);

                                // Links for the closed group's records point at its credit row,
                                // then Lstemp is emptied for the next group.
                                for (int j = 0; j < Lstemp.Count; j++)
                                {
                                    FMPayImpRecoItemModel manypiritem = GetCopyFromModel(Lstemp[j], tmpCreditModel.RECOID);
                                    LSPayImpRecoItem.Add(manypiritem);
                                }
                                Lstemp.Clear();
                            }
                            // The amount is added after the group check, so the current row counts
                            // toward the new group and not the closed one.
                            totalFund2 += tmpItemModeldebit.FUNDS;
                            tmpItemModeldebit.RECONO = 2 * i + 1;
                            LSItem.Add(tmpItemModeldebit);
                            // Lstemp holds one copy per record of the open group until that
                            // group's credit row exists and has a RECOID.
                            Lstemp.Add(GetCopyFromModel(lsRecoSorted[i], fmmakecredModel.LSFMBASEMODEL[i]));
                        }
                        // After the loop i equals itemCount, so the last group's credit row uses
                        // the final row's fields and RECONO 2 × itemCount.
                        tmpItemModelcredit = new LANDANEX.FM.Model.Credense.Credense.FMCredItemModel();
                        FillModel(tmpItemModelcredit, fmmakecredModel.LSFMBASEMODEL[i - 1], "贷", ref errMsg);
                        tmpItemModelcredit.FUNDS = totalFund2;
                        tmpItemModelcredit.RECONO = 2 * i;

                        LSItem.Add(tmpItemModelcredit);
                        for (int j = 0; j < Lstemp.Count; j++)
                        {
                            FMPayImpRecoItemModel manypiritem = GetCopyFromModel(Lstemp[j], tmpItemModelcredit.RECOID);
                            LSPayImpRecoItem.Add(manypiritem);
                        }
                        break;
                    case 3://贷方合并 
                        decimal totalFund3 = new decimal(0);
                        // The merged row is added first so that it sits at index 0 of LSItem. It
                        // is filled after the loop through the same reference.
                        FMCredItemModel tmpItemModelcredit3 = new LANDANEX.FM.Model.Credense.Credense.FMCredItemModel();
                        LSItem.Add(tmpItemModelcredit3);
                        i = 0;
                        for (; i < itemCount; i++)
                        {
                            LANDANEX.FM.Model.Credense.Credense.FMCredItemModel tmpItemModeldebit = new LANDANEX.FM.Model.Credense.Credense.FMCredItemModel();
                            // In this style each source row, held in tmpItemModeldebit, is filled
                            // with the credit marker and so takes FM_CSUBJECT.
                            if (!FillModel(tmpItemModeldebit, fmmakecredModel.LSFMBASEMODEL[i], "贷", ref errMsg))
                            {
                                credense = new LANDANEX.FM.Model.Credense.Credense.FMCredenseModel();
                                return false;
                            }

                            totalFund3 += tmpItemModeldebit.FUNDS;
                            // Source rows are numbered from 2, after the merged row's 1, so three
                            // sources give 2, 3 and 4.
                            tmpItemModeldebit.RECONO = i + 2;
                            LSItem.Add(tmpItemModeldebit);

                            FMPayImpRecoItemModel itmpdebit = GetCopyFromModel(fmmakecredModel.LSPayImpRecoItem[i], tmpItemModeldebit.RECOID);

                            LSPayImpRecoItem.Add(itmpdebit);
                        }
                        // The merged debit row goes through the debit path, including the
                        // extended-subject lookup, and a failure there stops the voucher.
                        if (!FillModel(tmpItemModelcredit3, fmmakecredModel.LSFMBASEMODEL[itemCount - 1], "借", ref errMsg))
                        {
                            credense = new LANDANEX.FM.Model.Credense.Credense.FMCredenseModel();
                            return false;
                        }
                        tmpItemModelcredit3.RECONO = 1;
                        // FUNDS is set after FillModel because FillModel writes the last source
                        // row's own amount there.
                        tmpItemModelcredit3.FUNDS = totalFund3;

                        i = 0;
                        // Each source record also gets a link to the merged row, so every record
                        // ends up with two links.
                        for (; i < itemCount; i++)
                        {
                            FMPayImpRecoItemModel itmpcredit = GetCopyFromModel(fmmakecredModel.LSPayImpRecoItem[i], tmpItemModelcredit3.RECOID);
                            LSPayImpRecoItem.Add(itmpcredit);
                        }
                        break;
                }
                // The voucher number is requested once the header fields are set and before the
                // row lists are attached.
                credense.CREDNO = iCredenseService.GetCredNo(credense);
                credense.CREDITEM = LSItem;
                credense.LSPayImpRecoItemModel = LSPayImpRecoItem;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// 复制Model内容
        /// </summary>
        /// <param name="fMPayImpRecoItemModel">目标对象</param>
        /// <param name="tmpItemModel">原对象</param>
        /// <returns></returns>
        private LANDANEX.FM.Model.Credense.Credense.FMPayImpRecoItemModel GetCopyFromModel(LANDANEX.FM.Model.Credense.Credense.FMPayImpRecoItemModel fMPayImpRecoItemModel, FMCredBaseModel tmpItemModel)
        {
            LANDANEX.FM.Model.Credense.Credense.FMPayImpRecoItemModel tmpModel = new LANDANEX.FM.Model.Credense.Credense.FMPayImpRecoItemModel();
            tmpModel.ACCTID = fMPayImpRecoItemModel.ACCTID;
            tmpModel.CCID = fMPayImpRecoItemModel.CCID;
            tmpModel.CREDID = fMPayImpRecoItemModel.CREDID;
            tmpModel.VOUCHERNAME = fMPayImpRecoItemModel.VOUCHERNAME;
            tmpModel.VOUCHERNO = tmpItemModel.VoucherNo;
            return tmpModel;
        }

        /// <summary>
        /// 复制Model内容
        /// </summary>
        /// <param name="fMPayImpRecoItemModel">目标对象</param>
        /// <param name="recoid">recoid</param>
        /// <returns></returns>
        private LANDANEX.FM.Model.Credense.Credense.FMPayImpRecoItemModel GetCopyFromModel(LANDANEX.FM.Model.Credense.Credense.FMPayImpRecoItemModel fMPayImpRecoItemModel, int recoid)
        {
            LANDANEX.FM.Model.Credense.Credense.FMPayImpRecoItemModel tmpModel = new LANDANEX.FM.Model.Credense.Credense.FMPayImpRecoItemModel();
            tmpModel.ACCTID = fMPayImpRecoItemModel.ACCTID;
            tmpModel.CCID = fMPayImpRecoItemModel.CCID;
            tmpModel.CREDID = fMPayImpRecoItemModel.CREDID;
            tmpModel.VOUCHERNAME = fMPayImpRecoItemModel.VOUCHERNAME;
            tmpModel.VOUCHERNO = fMPayImpRecoItemModel.VOUCHERNO;
            tmpModel.RECOID = recoid;
            return tmpModel;
        }

        /// <summary>
        /// Builds an abstract text from the FMAcctAbstModel found through the ABSTNAME argument.
        /// </summary>
        public string GetModeAbstInfo(int absid, string curMonth, string curDay, int ABSTNAME)
        {

            LANDANEX.FM.Model.BaseInfo.FMAcctAbstModel absInfo = iAcctAbstService.FindByAbstID(ABSTNAME);

            // An unknown id yields an empty string instead of an error.
            if (absInfo == null)
                return "";

            // When ISUSEABST is 0, the stored ABSTNAME is used as it is and the month and day
            // flags are ignored.
            if (absInfo.ISUSEABST == 0)
                return absInfo.ABSTNAME;

            string complexAbstName = absInfo.ABSTHEAD;
            if (absInfo.ABSTINMONTH == 1)
                complexAbstName += curMonth;
            if (absInfo.ABSTINDAY == 1)
                complexAbstName += curDay;
            // Example: ABSTHEAD "Pay ", ABSTINMONTH 1, ABSTINDAY 0, ABSTTAIL " fee" and curMonth
            // "05" give "Pay 05 fee".
            complexAbstName += absInfo.ABSTTAIL;

            return complexAbstName;
        }

        /// <summary>
        /// 根据规则关系表配置信息填充CredItemModel。
        /// LSPreElement中记录本次生成凭证过程中所有手工填写的辅助核算信息或选择的辅助核算项，
        /// 只有在以前的模型中的辅助核算项为空的才会在全局区域中查找。
        /// </summary>
        /// <param name="tmpItemModel">要填充的凭证模型</param>
        /// <param name="fmBaseModel">凭证基础模型</param>
        /// <param name="DC">借贷方标志</param>
        private bool FillModel(LANDANEX.FM.Model.Credense.Credense.FMCredItemModel tmpItemModel, LANDANEX.FM.Model.FMCredBaseModel fmBaseModel, string DC, ref string errMsg)
        {
            string abststr = "";
            string no = "";
            string returnabst = "";
            //赋值给CredItemModel
            Type t = typeof(LANDANEX.FM.Model.FMCredBaseModel);
            Type t2 = typeof(LANDANEX.FM.Model.Credense.Credense.FMCredItemModel);
            // Every public property of FMCredBaseModel that has a same-named property on
            // FMCredItemModel is copied. Each value is converted to the source property's type, so
            // paired properties need matching types for SetValue to succeed.
            PropertyInfo[] pis = t.GetProperties();

            foreach (PropertyInfo pi in pis)
            {
                PropertyInfo ppi = t2.GetProperty(pi.Name);
                if (ppi != null)
                {
                    object obvalue = pi.GetValue(fmBaseModel, null);
                    ppi.SetValue(tmpItemModel, Convert.ChangeType(obvalue, pi.PropertyType), null);
                }
            }

            // These assignments come after the reflection copy, so they take the place of any
            // value the copy put in the same properties.
            tmpItemModel.CREDID = credense.CREDID;
            tmpItemModel.Details = fmBaseModel.Details;
            // Every call draws a new RECOID, so each row, merged ones included, has its own id for
            // the import links.
            tmpItemModel.RECOID = iCredenseService.GetCredRecoID();
            tmpItemModel.DC = DC;
            abststr = fmBaseModel.AbstInfo;
            // Without AbstInfo the row keeps whatever ABSTNAME the reflection copy gave it.
            if (!string.IsNullOrEmpty(abststr))
            {
                tmpItemModel.ABSTNAME = iAcctAbstService.GetAcctAbst<LANDANEX.FM.Model.FMBaseModel>(fmBaseModel, abststr);
            }

            // A reversing input negates the amount, so AMT 120.50 becomes FUNDS -120.50, and
            // merged totals sum these negated values.
            if (!fmmakecredModel.IsUndoVm)
            {
                tmpItemModel.FUNDS = fmBaseModel.AMT;
            }
            else
            {
                tmpItemModel.FUNDS = 0 - fmBaseModel.AMT;
            }

            // Only the exact string "借" takes the debit path. Any other DC value uses FM_CSUBJECT
            // as given, with no lookup.
            if (DC == "借")
            {
                LANDANEX.FM.Model.SubjElement.FMSubjectModel fms = iSubjectService.FindFMSubject(fmBaseModel.FM_DSUBJECT);
                if (fms == null)
                {
                    errMsg = "导入规则中的借方科目不存在！";
                    return false;
                }

                // For an extended subject the row is posted to a child subject. The child's code
                // is the parent code plus the function code without its first character.
                if (IsExtendSubject(fms))
                {
                    ElementItem ei = DCServiceFactory.GetDCService().GetSingleElementItem("FUNCSUBJECT", fmBaseModel.EXPFUNC);
                    // If no function code is found, an error is returned.
                    if (ei.ElementItemCode != null)
                    {
                        // Example: SUBJCODE "5001" and element code "91234" give "1234" here and
                        // "50011234" as the child code.
                        returnabst = ei.ElementItemCode.Remove(0, 1);
                        no = fms.SUBJCODE + returnabst;
                        // The child is searched in the account from ApplicationContext. If it is
                        // missing, the row fails with the composed code in errMsg.
                        subjectModel = iSubjectService.FindFMSubject(ApplicationContext.BusinessParameters.AcctID, no);
                        if (subjectModel != null)
                        {
                            tmpItemModel.SUBJID = subjectModel.SUBJID;
                        }
                        else
                        {
                            errMsg = "借方科目[" + no + "]不存在！";
                            return false;
                        }
                    }
                    else
                    {
                        errMsg = "功能科目[" + fmBaseModel.EXPFUNC + "]不存在！";
                        return false;
                    }

                }
                else
                {
                    tmpItemModel.SUBJID = fmBaseModel.FM_DSUBJECT;
                }
            }
            else
            {
                tmpItemModel.SUBJID = fmBaseModel.FM_CSUBJECT;
            }

            #region 设置本次生成凭证过程中所有手工填写的辅助核算信息

            // Auxiliary fields are looked up for the final SUBJID, so an extended debit row uses
            // the child subject's settings.
            List<FMSubjeltModel> LSSubjelt = iFMSubjEltService.FindAllFMSubjelt(tmpItemModel.SUBJID);
            Type tItemModel;
            tItemModel = typeof(LANDANEX.FM.Model.Credense.Credense.FMCredItemModel);
            PropertyInfo ttpi = null;
            for (int i = 0; i < LSSubjelt.Count; i++)
            {
                FMSubjeltModel tmp = LSSubjelt[i];
                // REFFIELDCODE names the row property that holds this auxiliary value, and entries
                // with no such property are skipped.
                ttpi = tItemModel.GetProperty(LSSubjelt[i].REFFIELDCODE);
                if (ttpi != null)
                {
                    if (tmp.ACCTELTCODE == "")
                        continue;

                    object pracValue = ttpi.GetValue(tmpItemModel, null);

                    // A field counts as empty when it is an int equal to 0, is null, or converts
                    // to an empty string. Values already copied from the source row are kept.
                    if (((ttpi.PropertyType.FullName == "System.Int32") && (System.Convert.ToInt32(pracValue) == 0)) || pracValue == null || ((System.Convert.ToString(pracValue) == "")))
                    {
                        // A value remembered earlier in this voucher is reused without a dialog.
                        // Otherwise the user is asked to choose one.
                        if (!fmmakecredModel.DicPreElement.ContainsKey(tmp.REFFIELDCODE))
                        {
                            // Cleared so that the dialog opens with remember unticked, and
                            // SelectElementItem copies the user's choice back into it.
                            fmmakecredModel.BlnByDefault = false;
                            ElementItem ei = ShowElementInfo(LSSubjelt[i].ACCTELTCODE, LSSubjelt[i].ELTLEVEL, LSSubjelt[i].ACCTELTNAME);
                            // A selection of anything other than exactly one item leaves an empty
                            // code. That ends generation with an exception instead of an errMsg
                            // result.
                            if (ei.ElementItemCode == null || ei.ElementItemCode == "")
                            {
                                throw new Exception("未设置辅助核算项！");
                            }
                            // Int32 properties get the item's id and all others its name. The same
                            // form is remembered, so the reuse branch below can convert it back.
                            if (ttpi.PropertyType.FullName == "System.Int32")
                            {
                                ttpi.SetValue(tmpItemModel, ei.ElementItemID, null);
                                // The value is remembered only when the user ticked remember. The
                                // ContainsKey check above means Add never meets an existing key
                                // here.
                                if (fmmakecredModel.BlnByDefault)
                                    fmmakecredModel.DicPreElement.Add(LSSubjelt[i].REFFIELDCODE, ei.ElementItemID.ToString());
                            }
                            else
                            {
                                ttpi.SetValue(tmpItemModel, ei.ElemnetItemName, null);
                                if (fmmakecredModel.BlnByDefault)
                                    fmmakecredModel.DicPreElement.Add(LSSubjelt[i].REFFIELDCODE, ei.ElemnetItemName);
                            }
                        }
                        else
                        {
                            // Remembered ids are stored as strings, and for Int32 properties they
                            // are parsed back with Convert.ToInt32.
                            string strElmentItemID = fmmakecredModel.DicPreElement[tmp.REFFIELDCODE];
                            if (ttpi.PropertyType.FullName == "System.Int32")
                            {
                                ttpi.SetValue(tmpItemModel, System.Convert.ToInt32(strElmentItemID), null);
                            }
                            else
                            {
                                ttpi.SetValue(tmpItemModel, strElmentItemID, null);
                            }
                        }
                    }
                }
            }

            return true;

            #endregion
        }

        /// <summary>
        /// 判断科目是否是扩展科目
        /// 1.不是末级科目
        /// 2.科目前缀为5
        /// </summary>
        /// <param name="fm">科目数据模型</param>
        /// <returns>true: 扩展 false: 不扩展</returns>
        private bool IsExtendSubject(LANDANEX.FM.Model.SubjElement.FMSubjectModel fm)
        {
            // Examples: a non-leaf "5001" is extended, while a leaf "5001" or a non-leaf "1001" is
            // not. Any exception while reading the subject is rewrapped with the message below.
            try
            {
                if ((fm.ISLEAF == 0) && fm.SUBJCODE.StartsWith("5"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("检查科目是否为扩展科目时发生错误！", ex);
            }
        }

        #region 选择变更辅助核算值
        /// <summary>
        /// 选择变更辅助核算项
        /// </summary>
        /// <param name="elementCode">辅助核算代码</param>
        /// <param name="useLevel">级次使用情况</param>
        /// <returns>获取的辅助核算项</returns>
        /// <remarks></remarks>
        private ElementItem ShowElementInfo(string elementCode, int useLevel, string title)
        {
            try
            {
                ElementItem elementInfo = new ElementItem();

                // A positive useLevel goes to the level-aware form, and zero or less uses the form
                // without a level.
                if (useLevel > 0)
                {
                    elementInfo = GetSingleElementItemByFormWithLevel(elementCode, useLevel, -1, -1, title);
                }
                else
                {
                    elementInfo = GetSingleElementItemByForm(elementCode, -1, -1, title);
                }

                return elementInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 根据指定的信息弹出选择辅助核算界面
        /// </summary>
        /// <param name="elementCode">辅助核算代码</param>
        /// <param name="useLevel">级次使用情况</param>
        /// <param name="userID">帐套ID。0表示所有帐套，-1表示当前帐套，大于0表示指定帐套</param>
        /// <param name="menuID">菜单ID。0表示所有帐套，-1表示当前帐套，大于0表示指定帐套</param>
        /// <returns>选择的辅助核算项</returns> 
        /// <remarks></remarks>
        private ElementItem GetSingleElementItemByFormWithLevel(string elementCode, int useLevel, int userID, int menuID, string title)
        {
            // Null and blank codes are rejected before any form is created. FillModel already
            // skips empty codes, so from there only whitespace-only codes reach the
            // ArgumentException.
            if (elementCode == null)
            {
                throw new ArgumentNullException();
            }

            if (elementCode.Trim().Length == 0)
            {
                throw new ArgumentException();
            }

            // The userID and menuID of -1 and the trailing -1 go to the form as they are, and the
            // title is the auxiliary item's name passed in from FillModel.
            SelectElementWithOption seiForm = new SelectElementWithOption(elementCode, useLevel, userID, menuID, -1);
            seiForm.Text = title;
            ElementItem ele = this.SelectElementItem(seiForm);
            return ele;
        }

        /// <summary>
        /// 根据指定的信息弹出选择辅助核算界面
        /// </summary>
        /// <param name="elementCode">辅助核算代码</param>
        /// <param name="userID">帐套ID。0表示所有帐套，-1表示当前帐套，大于0表示指定帐套</param>
        /// <param name="menuID">菜单ID。0表示所有帐套，-1表示当前帐套，大于0表示指定帐套</param>
        /// <returns>选择的辅助核算项</returns> 
        /// <remarks></remarks>
        private ElementItem GetSingleElementItemByForm(string elementCode, int userID, int menuID, string title)
        {
            if (elementCode == null)
            {
                throw new ArgumentNullException();
            }

            if (elementCode.Trim().Length == 0)
            {
                throw new ArgumentException();
            }

            SelectElementWithOption seiForm = new SelectElementWithOption(elementCode, userID, menuID, -1);
            seiForm.Text = title;
            ElementItem ele = this.SelectElementItem(seiForm);
            return ele;
        }

        /// <summary>
        ///  从树中选择辅助核算值
        /// </summary>
        /// <param name="seiForm"></param>
        /// <returns></returns>
        private ElementItem SelectElementItem(SelectElementWithOption seiForm)
        {
            ElementItem ei = new ElementItem();
            // The form starts from the current remember flag, and only an OK result writes the
            // user's choice back.
            seiForm.Remeber = fmmakecredModel.BlnByDefault;
            // ShowDialog blocks until the user closes the form, so generation waits on the user
            // for each field that has no remembered value.
            if (seiForm.ShowDialog() == DialogResult.OK)
            {
                fmmakecredModel.BlnByDefault = seiForm.Remeber;
                // Exactly one selection is required. Its Tag must hold an ElementItem for the id,
                // while the code and name come from the item text and its second column.
                if (seiForm.ListView.SelectedItems.Count == 1)
                {
                    ListViewItem item = seiForm.ListView.SelectedItems[0];
                    ei.ElementItemID = ((ElementItem)item.Tag).ElementItemID;
                    ei.ElementItemCode = item.Text;
                    ei.ElemnetItemName = item.SubItems[1].Text;
                }
                else
                {
                    // An empty code here makes FillModel throw.
                    ei.ElementItemCode = "";
                }
            }
            // After any result other than OK, the fresh ElementItem is returned unchanged.
            return ei;
        }
        #endregion

    }
}

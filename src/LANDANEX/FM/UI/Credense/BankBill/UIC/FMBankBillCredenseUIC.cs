/*
 * Runs the bank journal screen on a FarPoint spread grid. The constructor routes toolbar clicks by
 * item text to delete-all, delete-one, refresh and load actions. Each grid row keeps its DTO in
 * Rows[i].Tag; dispBankCredenseToGid writes that DTO, and the delete methods read it back to get
 * the ID to delete. After each change the inherited disCredInitValue and disCredGrdSumValue reset
 * the detail fields and recompute the totals. Delete-all, delete-one and refresh do nothing unless
 * the screen is in the View edit state.
 */
using LANDANEX.FM.UI.Credense.BankBill.Forms;
using System.Collections.Generic;
using System;
using LANDANEX.FM.Model.BankBill;
using FarPoint.Win.Spread;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using System.Windows.Forms;
namespace LANDANEX.FM.UI.Credense.BankBill.UIC
{
    class FMBankBillCredenseUIC : FMBankBillCredBaseUIC
    {
        //菜单事件定义
        public FMBankBillCredenseUIC(FMBankBillCredenseForm fmBankBillConfigForm)
            : base(fmBankBillConfigForm)
        {
            // Only this handler reacts to toolbar clicks here; it dispatches on the item's
            // displayed text.
            this.MFMBankBillCredenseForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
        }

        //窗体加载
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                //显示初始化
                InitControl();
                // InitControl runs before the base load, so the toolbar visibility and grid
                // columns are set before the base class does its own loading.
                base.OnFormLoad(e);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.MFMBankBillCredenseForm, ex, "窗体加载出现异常！");
            }
        }

        //菜单事件
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Matching is on display text, so renaming a toolbar item's text silently stops its
            // action; texts not listed, such as "导出", do nothing here.
            switch (e.ClickedItem.Text)
            {
                case "全删":
                    this.DeleteAllBankBillCredense();
                    break;
                case "删除":
                    this.DeleteBankBillCredense();
                    break;
                case "刷新":
                    this.QueryBankBillCredense();
                    break;
                case "装载":
                    this.ImportBankBillCredense();
                    break;
                default:
                    break;
            }
        }

        //菜单操作
        private bool DeleteAllBankBillCredense()
        {
            string errMsg = "";
            try
            {
                SheetView Sv = MFMBankBillCredenseForm.grdCredense.ActiveSheet;
                // Deleting is refused silently while the screen is in any edit state other than
                // View; the method returns true, as if nothing needed doing.
                if (this.EditState != LANDANEX.FM.UI.BasicUIC.EditStates.View)
                {
                    return true;
                }
                //删除前的约束
                if (Sv.RowCount == 0)
                {
                    return true;
                };
                // Deleting everything is allowed only when the status filter shows "未达" rows; any
                // other filter value shows a notice and returns true.
                if (this.MFMBankBillCredenseForm.cboZt.GetValue() != "未达")
                {
                    ShowInformationMsg("只有未达的日记账信息才能全部删除！");
                    return true;
                }
                //删除前的确认
                if (this.ShowQuestionMsg("确实要删除全部未对账的银行日记账信息么吗？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1)
                    == DialogResult.Yes)
                {
                    //删除数据
                    for (int i = Sv.RowCount - 1; i >= 0; i--)
                    {
                        FMBANKBILLCREDENSEDTO bankcredenSedto = (FMBANKBILLCREDENSEDTO)Sv.Rows[i].Tag;
                        if (!this.FMBANKBILLCREDENSEService.Delete(bankcredenSedto.BILLCREDID, ref errMsg))
                        {
                            // A failed delete stops the loop. Rows already deleted stay removed
                            // from the grid, the rest remain, and the catch returns false.
                            throw new Exception(errMsg);
                        }
                        Sv.RemoveRows(i, 1);
                    }
                    //清空数据
                    disCredInitValue();
                    disCredGrdSumValue();
                    ShowInformationMsg("数据删除成功！");
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.MFMBankBillCredenseForm, ex, "删除银行日记账出现异常！");
                return false;
            }
        }

        //删除抬头
        private bool DeleteBankBillCredense()
        {
            string errMsg = "";
            try
            {
                SheetView Sv = MFMBankBillCredenseForm.grdCredense.ActiveSheet;
                if (this.EditState != LANDANEX.FM.UI.BasicUIC.EditStates.View)
                {
                    return true;
                }
                if (Sv.RowCount == 0)
                {
                    return true;
                };

                // Column 1 holds the status written by dispBankCredenseToGid, so only an active
                // row whose status text is "未达" may be deleted.
                if (Sv.Cells[Sv.ActiveRowIndex, 1].Text != "未达")
                {
                    ShowInformationMsg("已经对过账的日记账信息不能删除！");
                    return true;
                }

                // If no row is active, nothing is deleted and the method still returns true.
                if (this.MFMBankBillCredenseForm.grdCredense.ActiveSheet.ActiveRow != null)
                {
                    //删除前的确认
                    if (this.ShowQuestionMsg("确实要删除该条银行日记账信息么吗？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1)
                        == DialogResult.Yes)
                    {
                        //删除数据
                        FMBANKBILLCREDENSEDTO bankcredenSedto = (FMBANKBILLCREDENSEDTO)this.MFMBankBillCredenseForm.grdCredense.ActiveSheet.ActiveRow.Tag;
                        if (!this.FMBANKBILLCREDENSEService.Delete(bankcredenSedto.BILLCREDID, ref errMsg))
                        {
                            throw new Exception(errMsg);
                        }
                        // The row is removed from the grid only after the service delete succeeds,
                        // so the grid and the stored data stay in step.
                        this.MFMBankBillCredenseForm.grdCredense.ActiveSheet.RemoveRows(this.MFMBankBillCredenseForm.grdCredense.ActiveSheet.ActiveRowIndex, 1);

                        //清空数据
                        disCredInitValue();
                        disCredGrdSumValue();
                        ShowInformationMsg("数据删除成功！");
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.MFMBankBillCredenseForm, ex, "删除银行日记账出现异常！");
                return false;
            }
        }

        //装载
        private void ImportBankBillCredense()
        {
            try
            {
                //约束条件
                if (this.FmbankbillsubjectModel == null)
                {
                    return;
                }
                //显示设置界面
                FMBankBillCredSelectForm fmbankbillcredselectForm = new FMBankBillCredSelectForm();
                fmbankbillcredselectForm.BankSubjModel = FmbankbillsubjectModel;
                // Zero values for the range and credential type are passed as the dialog's
                // starting settings.
                fmbankbillcredselectForm.FromNo = 0;
                fmbankbillcredselectForm.ToNo = 0;
                fmbankbillcredselectForm.CredTypeID = 0;
                fmbankbillcredselectForm.Para4 = "LANDANEX.FM.UI.Credense.BankBill.UIC.FMBankBillCredSelectUIC";

                if (fmbankbillcredselectForm.ShowDialog() == DialogResult.OK)
                {
                    if (fmbankbillcredselectForm.Credenses.Count == 0)
                    {
                        ShowInformationMsg("没有查询到任何符合要求的凭证信息！");
                        return;
                    }
                    //返回操作结果
                    string sInfo = "";
                    // The list starts empty, is passed to Create, and is what the grid shows on
                    // success, so the display reflects what Create put into it.
                    List<FMBANKBILLCREDENSEDTO> fmbankbillcredense = new List<FMBANKBILLCREDENSEDTO>();
                    bool Ret = FMBANKBILLCREDENSEService.Create(fmbankbillcredense,
                                                                fmbankbillcredselectForm.Credenses,
                                                                FmbankbillsubjectModel.BANKSUBJID,
                                                                fmbankbillcredselectForm.OverWrite,
                                                                ref sInfo);
                    //如果失败有反馈
                    if ((!Ret) && (sInfo != ""))
                    {
                        ShowErrorMsg(sInfo);
                        return;
                    }
                    if (Ret)
                    {
                        //list传值方法
                        this.dispBankCredenseListToGid(fmbankbillcredense);
                        //清除数据
                        this.disCredInitValue();
                        this.disCredGrdSumValue();
                        this.ShowInformationMsg("装载成功！");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.MFMBankBillCredenseForm, ex, "装载银行日记账出现异常！");
            }
        }

        private void QueryBankBillCredense()
        {
            try
            {
                if (this.EditState != LANDANEX.FM.UI.BasicUIC.EditStates.View)
                {
                    return;
                }
                // The grid is emptied first, so an empty subject list leaves no rows on the
                // screen.
                MFMBankBillCredenseForm.grdCredense.ActiveSheet.RowCount = 0;

                if (this.MFMBankBillCredenseForm.cboSubjectList.Items.Count > 0)
                {
                    // The subject code from the combo must be numeric; otherwise Convert.ToInt32
                    // throws and the catch shows the query error.
                    int BILLSUBJID = Convert.ToInt32(this.MFMBankBillCredenseForm.cboSubjectList.GetBm());
                    //状态
                    string ZT = this.MFMBankBillCredenseForm.cboZt.GetBm();
                    //开始日期
                    string startdate = this.MFMBankBillCredenseForm.datStart.Value.ToString();
                    //结束日期
                    string enddate = this.MFMBankBillCredenseForm.datEnd.Value.ToString();
                    //业务类型
                    string BillCredenseStyle = "凭证";
                    List<FMBANKBILLCREDENSEDTO> fMBANKBILLCREDENSEDTO = this.FMBANKBILLCREDENSEService.FindByBillSubjId(BILLSUBJID, ZT, startdate, enddate, BillCredenseStyle);
                    dispBankCredenseListToGid(fMBANKBILLCREDENSEDTO);
                }
                //清除数据且显示到界面上
                disCredInitValue();
                disCredGrdSumValue();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.MFMBankBillCredenseForm, ex, "查询数据时出现异常！");
            }
        }

        //抽象类的接口定义
        protected override bool CloseForm()
        {

            // Always returns true, so this screen never blocks its own closing.
            return true;
        }

        //界面初始化
        private void InitControl()
        {
            this.MFMBankBillCredenseForm.lblTitle.Text = " 银 行 日 记 账";
            // Toolbar items are looked up by their Name key, unlike the click dispatch, which
            // matches on Text.
            this.MFMBankBillCredenseForm.tsToolStrip.Items["新建"].Visible = false;
            this.MFMBankBillCredenseForm.tsToolStrip.Items["修改"].Visible = false;
            this.MFMBankBillCredenseForm.tsToolStrip.Items["删除"].Visible = true;
            this.MFMBankBillCredenseForm.tsToolStrip.Items["刷新"].Visible = true;
            this.MFMBankBillCredenseForm.tsToolStrip.Items["装载"].Visible = true;
            this.MFMBankBillCredenseForm.tsToolStrip.Items["导出"].Visible = true;
            this.MFMBankBillCredenseForm.tsToolStrip.Items["全删"].Visible = true;
            this.MFMBankBillCredenseForm.tsToolStrip.Items["保存"].Visible = false;
            this.MFMBankBillCredenseForm.tsToolStrip.Items["取消"].Visible = false;
            // One column is removed at index 9, so any column after it moves one position left.
            this.MFMBankBillCredenseForm.grdCredense.ActiveSheet.Columns.Remove(9, 1);
        }

        //对象等值
        protected override void dispBankCredenseToGid(FMBANKBILLCREDENSEDTO m, int row)
        {
            try
            {
                SheetView Sv = this.MFMBankBillCredenseForm.grdCredense.ActiveSheet;
                //编号
                Sv.Cells[row, 0].Value = m.BILLCREDID;
                //状态
                Sv.Cells[row, 1].Value = m.STATUS;
                //日期
                Sv.Cells[row, 2].Value = m.MAKEDATE;
                //期间
                Sv.Cells[row, 3].Value = m.ACCTTERM;
                //凭证类型，凭类字
                Sv.Cells[row, 4].Value = m.CREDNAME;
                //票据号
                Sv.Cells[row, 5].Value = m.RECONO;
                //摘要
                Sv.Cells[row, 6].Value = m.ABSTNAME;
                //金额
                if (m.CREDDC == "借")
                {
                    Sv.Cells[row, 7].Value = m.CREDFUNDS;
                }
                //金额
                else
                {
                    Sv.Cells[row, 8].Value = m.CREDFUNDS;
                }
                //日记账凭证号显示
                Sv.Cells[row, 9].Value = m.VOUCHERNO;
                // The DTO stored in the row Tag is what both delete methods cast back to get
                // BILLCREDID.
                Sv.Rows[row].Tag = m;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a new exception with a display message, keeping the
                // original as the inner exception.
                throw new Exception("显示数据时出现异常！", ex);
            }
        }
    }

}

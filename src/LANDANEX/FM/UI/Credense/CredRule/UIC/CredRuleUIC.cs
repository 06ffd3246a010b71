/*
 * Lets the user view and edit the cred rules of the current account in a grid, then write them all
 * back. The constructor hooks up the toolbar, loads the rows, then hides column 4 and locks column
 * 1. ShowData fills one row per FMCredRuleModel returned by CredRuleService.SelectAll. UpData
 * rebuilds a model from each row, reading the hidden column 4 back as RULEID, and passes the whole
 * list to CredRuleService.Update. Column 2 maps INTVALUE to a '是'/'否' choice and back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.BLL.Credense.CredRule;
using LANDANEX.FM.BLL.Credense;
using LANDANEX.FM.Model.Credense.CredRule;
using LANDANEX.FM.UI.Credense.CredRule.Forms;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.CredRule.UIC
{
    internal class CredRuleUIC : FMCredBaseUIC
    {

        CredRuleForm mCredRuleForm;
        internal CredRuleForm MCREDRULEFORM
        {
            get { return mCredRuleForm; }
            set { mCredRuleForm = value; }
        }
        public CredRuleUIC(CredRuleForm bussnessForm)
            : base(bussnessForm)
        {
            mCredRuleForm = bussnessForm;
            // Toolbar buttons are told apart by their caption text, so changing a button's text
            // cuts it off from its action.
            MCREDRULEFORM.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(ultManage_ToolClick);
            ShowData();
            // Column 4 holds RULEID. It stays in the grid, hidden, because UpData needs it to
            // identify each rule on save.
            MCREDRULEFORM.grdCredRule.ActiveSheet.Columns[4].Visible = false;
            MCREDRULEFORM.grdCredRule.ActiveSheet.Columns[1].Locked = true;

        }
       private void ultManage_ToolClick(object sender, ToolStripItemClickedEventArgs e)
       {
           try
           {
               // Ends any cell edit in progress before the action runs, so a value still being
               // typed is in the grid when UpData reads it.
               MCREDRULEFORM.grdCredRule.EditMode = false;
               switch (e.ClickedItem.Text)
               {
                   case "保存":
                       UpData();
                       break;
                   case "关闭":
                       Close();
                       break;
                   case "帮助":
                       //调用帮助
                       MCREDRULEFORM.ShowHelp();
                       break;
                   case "刷新":
                       ShowData();
                       break;
               }
           }
           catch (Exception)
           {
               throw;
           }
       }


        private void ShowData()
        {
            try
            {
                List<FMCredRuleModel> cred = CredRuleService.SelectAll(BusinessParameters.AcctID);

                MCREDRULEFORM.grdCredRule.ActiveSheet.RowCount = cred.Count;

                // The sheet gets a fresh data model of cred.Count rows and 5 columns, matching the
                // five cells written per row below. On refresh this replaces the previous rows.
                FarPoint.Win.Spread.Model.ISheetDataModel sheetDataModel = new FarPoint.Win.Spread.Model.DefaultSheetDataModel(cred.Count, 5);
                MCREDRULEFORM.grdCredRule.ActiveSheet.Models.Data = sheetDataModel;
                ComboBoxCellType combostyle = new ComboBoxCellType();
                combostyle.Items = new String[] { "是", "否" };


                for (int i = 0; i < MCREDRULEFORM.grdCredRule.ActiveSheet.RowCount; i++)
                {
                    MCREDRULEFORM.grdCredRule.ActiveSheet.Cells[i, 0].Text = cred[i].RULECODE;
                    MCREDRULEFORM.grdCredRule.ActiveSheet.Cells[i, 1].Text = cred[i].RULENAME;
                    int num = cred[i].INTVALUE;
                    // Only INTVALUE 1 shows as '是'; 0 or any other value shows as '否'. A stored 2,
                    // for example, comes back as 0 after a save.
                    if (num == 1)
                    {
                        sheetDataModel.SetValue(i, 2, "是");
                    }
                    else
                    {
                        sheetDataModel.SetValue(i, 2, "否");
                    }
                    MCREDRULEFORM.grdCredRule.ActiveSheet.Cells[i, 2].CellType = combostyle;
                    MCREDRULEFORM.grdCredRule.ActiveSheet.Cells[i, 3].Text = cred[i].STRVALUE;
                    MCREDRULEFORM.grdCredRule.ActiveSheet.Cells[i, 4].Text = Convert.ToString(cred[i].RULEID);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("数据显示错误，请检查连接。", ex);
            }
        }

        private void UpData()
        {
            // With no rows, nothing is sent to the service and only a notice is shown.
            if (MCREDRULEFORM.grdCredRule.ActiveSheet.RowCount != 0)
            {
                try
                {
                    List<FMCredRuleModel> FmCredruleList = new List<FMCredRuleModel>();
                    for (int i = 0; i < MCREDRULEFORM.grdCredRule.ActiveSheet.RowCount; i++)
                    {
                        FMCredRuleModel fmList = new FMCredRuleModel();
                        fmList.RULECODE = MCREDRULEFORM.grdCredRule.ActiveSheet.Cells[i, 0].Text;
                        fmList.RULENAME = MCREDRULEFORM.grdCredRule.ActiveSheet.Cells[i, 1].Text;
                        // This reverses the display mapping: '是' is stored as 1, and every other
                        // text, including an empty cell, is stored as 0.
                        if (MCREDRULEFORM.grdCredRule.ActiveSheet.Cells[i, 2].Text == "是")
                        {
                            fmList.INTVALUE = 1;
                        }
                        else
                        {
                            fmList.INTVALUE = 0;
                        }
                        fmList.STRVALUE = MCREDRULEFORM.grdCredRule.ActiveSheet.Cells[i, 3].Text;
                        // Convert.ToInt32 throws on text that is not a number. The catch below
                        // reports it and nothing is saved.
                        fmList.RULEID = Convert.ToInt32(MCREDRULEFORM.grdCredRule.ActiveSheet.Cells[i, 4].Text);

                        FmCredruleList.Add(fmList);
                    }
                    // A false return and an exception are reported differently: the first gives a
                    // warning, the second is passed with the exception to ShowErrorMsg.
                    if (CredRuleService.Update(FmCredruleList))
                    {
                        ShowInformationMsg("数据保存成功！");
                    }
                    else
                    {
                        ShowExclamationMsg("数据保存失败！");
                    }
                }
                catch (Exception ex)
                {
                    ShowErrorMsg("数据保存失败！", ex);
                }
            }
            else
            {
                ShowInformationMsg("无数据！");
            }
        }

        private void Close()
        {
            MCREDRULEFORM.Close();
        }
    }
}

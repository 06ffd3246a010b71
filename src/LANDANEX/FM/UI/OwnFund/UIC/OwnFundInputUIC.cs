/*
 * Imports rows of an Excel file into the form's import grid, mapping spreadsheet column numbers
 * onto sixteen fixed grid columns, with a separate mapping for each fund type. The constructor
 * hooks the form's load, button, checkbox and closing events. On load, the mapping is read from
 * application settings keyed by the fund type code; the fund type's DCTYPE, ACCOUNTSHOW and
 * SUBJSHOW values then decide which mapping controls can be used. The select button copies the
 * chosen file and reads it row by row into fpImpFile, resolving agency and subject codes through
 * QueryItemInfo, and closes the form with an OK result on success. When the form closes, the
 * current mapping is written back to the same settings keys, so that fund type reuses it next
 * time.
 */
using System;
using LANDANEX.FM.UI.OwnFund.Forms;
using Raltetec.Tools.UtilityLib;
using System.Windows.Forms;
using LANDANEX.DC;
using System.IO;
using LANDANEX.Framework;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.UI.OwnFund.UIC
{
    /// <summary>
    /// 自有资金导入UIC
    /// </summary>
    internal class OwnFundInputUIC : OwnFundBase
    {
        /// <summary>
        /// Form this class drives. Every handler reads and writes its controls through the
        /// MFMOwnFundInputForm property, and the same instance is also passed to the base
        /// constructor.
        /// </summary>
        private OwnFundInputForm mFMOwnFundInputForm;

        internal OwnFundInputForm MFMOwnFundInputForm
        {
            get { return mFMOwnFundInputForm; }
            set { mFMOwnFundInputForm = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fmfundtypeform"></param>
        public OwnFundInputUIC(OwnFundInputForm fmfundtypeform)
            : base(fmfundtypeform)
        {
            // The form is stored before any handler is attached, because each handler reaches the
            // controls through this property.
            MFMOwnFundInputForm = fmfundtypeform;
            MFMOwnFundInputForm.Load += new EventHandler(OwnFundInputForm_Load);
            MFMOwnFundInputForm.btnCancel.Click += new EventHandler(btnCancel_Click);
            MFMOwnFundInputForm.btnSelect.Click += new EventHandler(btnSelect_Click);
            MFMOwnFundInputForm.btnSelectFile.Click += new EventHandler(btnSelectFile_Click);
            // This is attached before the form loads. When LoadControlFile assigns a saved Checked
            // value that differs from the current one, chkTellerWater_CheckedChanged runs during
            // loading.
            MFMOwnFundInputForm.chkTellerWater.CheckedChanged += new EventHandler(chkTellerWater_CheckedChanged);
            // Saving on FormClosing stores the mapping however the form closes: after a successful
            // import, from btnCancel, or from the window's close box.
            MFMOwnFundInputForm.FormClosing += new FormClosingEventHandler(OwnFundInputForm_FormClosing);
        }

        /// <summary>
        /// 加载控制文件数据
        /// </summary>
        private void LoadControlFile()
        {
            // Each setting key is a fixed prefix plus the fund type's OWNFUNDTYPECODE, so every
            // fund type keeps its own column mapping; a code "01", for example, reads
            // "FM_OwnFundInput_AMT01". A missing or empty setting leaves that control at its
            // current value. An exception, such as a non-numeric setting or a value the control
            // refuses, stops loading at that point: later keys are not read and the error is
            // dropped by the empty catch.
            try
            {
                // Start row is the 1-based spreadsheet row where reading begins. A value of 0 is
                // refused later by btnSelect_Click.
                string v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_StartRow" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udStartRow.Value = Convert.ToInt32(v_str_tmp);
                }
                // The fund number column is used only while chkTellerWater is unchecked; otherwise
                // the number cell is left blank on import.
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_OWNFUNDNO" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udOWNFUNDNO.Value = Convert.ToInt32(v_str_tmp);
                }
                // Stored as the text of a bool ("True" or "False"), which SaveControlFile writes
                // through Checked.ToString. If this assignment unchecks the box, the
                // CheckedChanged handler resets udOWNFUNDNO to 1, replacing the value loaded just
                // above.
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_OWNFUNDNOAuto" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.chkTellerWater.Checked = Convert.ToBoolean(v_str_tmp);
                }
                // This and the following column settings hold 1-based spreadsheet column numbers.
                // A 0 means the field is not imported, because OpenExcelBussData skips any mapping
                // equal to 0.
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_BDGAGENCY" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udBDGAGENCY.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_CSUBJID" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udCSUBJID.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_PAYBDGAGENCY" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udPAYBDGAGENCY.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_DSUBJID" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udDSUBJID.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_AMT" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udAMT.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_DIGEST" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udDIGEST.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_RECINAME" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udRECINAME.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_RECIACCOUNT" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udRECIACCOUNT.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_PAYNAME" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udPAYNAME.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_PAYACCOUNT" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udPAYACCOUNT.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_PAYBANKNAME" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udPAYBANKNAME.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_PAYBANKNO" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udPAYBANKNO.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_RECIBANKNAME" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udRECIBANKNAME.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_RECIBANKNO" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udRECIBANKNO.Value = Convert.ToInt32(v_str_tmp);
                }
                v_str_tmp = Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.GetAppSetingByName("FM_OwnFundInput_SETTLETYPE" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE);
                if (v_str_tmp != null && v_str_tmp != "")
                {
                    MFMOwnFundInputForm.udSETTLETYPE.Value = Convert.ToInt32(v_str_tmp);
                }
            }
            catch
            { }

        }

        /// <summary>
        /// 保存控制文件数据
        /// </summary>
        private void SaveControlFile()
        {
            // Writes the same keys LoadControlFile reads, each as the control's Value text, under
            // the current fund type code. An exception stops the remaining writes and is dropped,
            // so a failed save does not stop the form from closing.
            try
            {
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_StartRow" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udStartRow.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_OWNFUNDNO" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udOWNFUNDNO.Value.ToString());
                // Checked.ToString gives "True" or "False", which Convert.ToBoolean in
                // LoadControlFile reads back.
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_OWNFUNDNOAuto" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.chkTellerWater.Checked.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_BDGAGENCY" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udBDGAGENCY.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_PAYBDGAGENCY" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udPAYBDGAGENCY.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_DSUBJID" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udDSUBJID.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_CSUBJID" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udCSUBJID.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_RECINAME" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udRECINAME.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_RECIACCOUNT" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udRECIACCOUNT.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_RECIBANKNAME" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udRECIBANKNAME.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_RECIBANKNO" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udRECIBANKNO.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_PAYNAME" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udPAYNAME.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_PAYACCOUNT" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udPAYACCOUNT.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_PAYBANKNAME" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udPAYBANKNAME.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_PAYBANKNO" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udPAYBANKNO.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_AMT" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udAMT.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_DIGEST" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udDIGEST.Value.ToString());
                Raltetec.Tools.UtilityLib.ApplicationContext.AppSetting.SaveAppSetting("FM_OwnFundInput_SETTLETYPE" + MFMOwnFundInputForm.mFMownfundtype.OWNFUNDTYPECODE, MFMOwnFundInputForm.udSETTLETYPE.Value.ToString());
            }
            catch
            { }
        }


        /// <summary>
        /// The saved mapping is loaded first and the fund type values are applied after it. A field
        /// the fund type does not use is therefore disabled and cleared even if a column number was
        /// saved for it.
        /// </summary>
        void OwnFundInputForm_Load(object sender, EventArgs e)
        {
            try
            {
                //加载控制文件数据
                LoadControlFile();
                // DCTYPE 2 is the only case that shows the paying agency control. Any other value
                // hides, disables and clears it.
                if (MFMOwnFundInputForm.mFMownfundtype.DCTYPE == 2) //时拨
                {
                    MFMOwnFundInputForm.lbPAYBDGAGENCY.Visible = true;
                    MFMOwnFundInputForm.udPAYBDGAGENCY.Enabled = true;
                    MFMOwnFundInputForm.udPAYBDGAGENCY.Visible = true;
                }
                else
                {
                    MFMOwnFundInputForm.lbPAYBDGAGENCY.Visible = false;
                    MFMOwnFundInputForm.udPAYBDGAGENCY.Text = "";
                    MFMOwnFundInputForm.udPAYBDGAGENCY.Enabled = false;
                    MFMOwnFundInputForm.udPAYBDGAGENCY.Visible = false;
                }
                // The settlement type control is shown only for DCTYPE 1. Since one value cannot
                // be both 1 and 2, at most one of these two controls is visible at a time.
                if (MFMOwnFundInputForm.mFMownfundtype.DCTYPE == 1) //国库
                {
                    MFMOwnFundInputForm.lbSETTLETYPE.Visible = true;
                    MFMOwnFundInputForm.udSETTLETYPE.Enabled = true;
                    MFMOwnFundInputForm.udSETTLETYPE.Visible = true;
                }
                else
                {
                    MFMOwnFundInputForm.lbSETTLETYPE.Visible = false;
                    MFMOwnFundInputForm.udSETTLETYPE.Text = "";
                    MFMOwnFundInputForm.udSETTLETYPE.Enabled = false;
                    MFMOwnFundInputForm.udSETTLETYPE.Visible = false;
                }

                // ACCOUNTSHOW works as two flags: 1 enables the receiver controls, 2 the payer
                // controls, and 3 both. With ACCOUNTSHOW 2, for example, the four receiver
                // controls here are disabled and cleared and the four payer controls below are
                // enabled. Any other value, such as 0, disables both groups.
                if (MFMOwnFundInputForm.mFMownfundtype.ACCOUNTSHOW == 1 || MFMOwnFundInputForm.mFMownfundtype.ACCOUNTSHOW == 3) //收款
                {
                    MFMOwnFundInputForm.udRECIACCOUNT.Enabled = true;
                    MFMOwnFundInputForm.udRECIBANKNAME.Enabled = true;
                    MFMOwnFundInputForm.udRECIBANKNO.Enabled = true;
                    MFMOwnFundInputForm.udRECINAME.Enabled = true;
                }
                else
                {
                    MFMOwnFundInputForm.udRECIACCOUNT.Enabled = false;
                    MFMOwnFundInputForm.udRECIBANKNAME.Enabled = false;
                    MFMOwnFundInputForm.udRECIBANKNO.Enabled = false;
                    MFMOwnFundInputForm.udRECINAME.Enabled = false;
                    MFMOwnFundInputForm.udRECIACCOUNT.Text = "";
                    MFMOwnFundInputForm.udRECIBANKNAME.Text = "";
                    MFMOwnFundInputForm.udRECIBANKNO.Text = "";
                    MFMOwnFundInputForm.udRECINAME.Text = "";
                }
                if (MFMOwnFundInputForm.mFMownfundtype.ACCOUNTSHOW == 2 || MFMOwnFundInputForm.mFMownfundtype.ACCOUNTSHOW == 3)  //支付
                {
                    MFMOwnFundInputForm.udPAYACCOUNT.Enabled = true;
                    MFMOwnFundInputForm.udPAYBANKNAME.Enabled = true;
                    MFMOwnFundInputForm.udPAYNAME.Enabled = true;
                    MFMOwnFundInputForm.udPAYBANKNO.Enabled = true;
                }
                else
                {
                    MFMOwnFundInputForm.udPAYACCOUNT.Enabled = false;
                    MFMOwnFundInputForm.udPAYBANKNAME.Enabled = false;
                    MFMOwnFundInputForm.udPAYNAME.Enabled = false;
                    MFMOwnFundInputForm.udPAYBANKNO.Enabled = false;
                    MFMOwnFundInputForm.udPAYACCOUNT.Text = "";
                    MFMOwnFundInputForm.udPAYBANKNAME.Text = "";
                    MFMOwnFundInputForm.udPAYNAME.Text = "";
                    MFMOwnFundInputForm.udPAYBANKNO.Text = "";
                } //收付款
                // The debit subject column is enabled when SUBJSHOW is 1 or 3 (both). The
                // credit subject column below is enabled when SUBJSHOW is 2 or 3.
                // Otherwise each is emptied.
                if (MFMOwnFundInputForm.mFMownfundtype.SUBJSHOW == 1 || MFMOwnFundInputForm.mFMownfundtype.SUBJSHOW == 3)
                {
                    MFMOwnFundInputForm.udDSUBJID.Enabled = true;

                }
                else
                {
                    MFMOwnFundInputForm.udDSUBJID.Enabled = false;
                    MFMOwnFundInputForm.udDSUBJID.Text = "";
                }
                if (MFMOwnFundInputForm.mFMownfundtype.SUBJSHOW == 2 || MFMOwnFundInputForm.mFMownfundtype.SUBJSHOW == 3)
                {
                    MFMOwnFundInputForm.udCSUBJID.Enabled = true;
                }
                else
                {
                    MFMOwnFundInputForm.udCSUBJID.Enabled = false;
                    MFMOwnFundInputForm.udCSUBJID.Text = "";
                }
            }
            catch (Exception ex)
            {
                // Any exception during setup is reported, and the form stays open in whatever
                // state was reached.
                ShowErrorMsg("初始化时出现异常！", ex);
            }
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSelectFile_Click(object sender, EventArgs e)
        {
            // Only the path text box changes here. A cancelled dialog, or a file that no longer
            // exists, leaves the previous path in place.
            FileInfo f;
            OpenFileDialog dlg = new OpenFileDialog();
            // The filter lists every file, not only spreadsheets.
            dlg.Filter = "*.*|*.*";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            f = new FileInfo(dlg.FileName);
            if (!f.Exists)
            {
                return;
            }
            MFMOwnFundInputForm.txtFilepath.Text = dlg.FileName;

        }

        /// <summary>
        /// 选取文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSelect_Click(object sender, EventArgs e)
        {
            string errMsg;
            try
            {

                // Checks run in order: an empty path is reported first, then a start row of 0.
                // Both leave the form open without touching the grid.
                if (MFMOwnFundInputForm.txtFilepath.Text == "")
                {
                    ShowInformationMsg("没有选择导入文件！");
                    return;
                }

                errMsg = "";
                // 0 is refused because the loop in OpenExcelBussData starts at StartRow - 1.
                if (Convert.ToInt32(MFMOwnFundInputForm.udStartRow.Value) == 0)
                {
                    ShowInformationMsg("请输入正确的起始行号！");
                    return;
                }
                // On success, the OK result is set before Close so the caller can tell an import
                // from a cancel. Close also raises FormClosing, which saves the mapping. On
                // failure, errMsg holds the reason set by OpenExcelBussData.
                if (OpenExcelBussData(MFMOwnFundInputForm.fpImpFile, ref errMsg))
                {
                    MFMOwnFundInputForm.DialogResult = DialogResult.OK;
                    MFMOwnFundInputForm.Close();
                }
                else
                {
                    MFMOwnFundInputForm.DialogResult = DialogResult.No;
                    ShowErrorMsg(errMsg);
                }
            }
            catch (Exception ex)
            {
                // Exceptions rethrown by OpenExcelBussData arrive here wrapped, and the wrapper is
                // passed to ShowErrorMsg.
                MFMOwnFundInputForm.DialogResult = DialogResult.No;
                ShowErrorMsg("导入数据时出现异常！", ex);
            }
        }

        /// <summary>
        /// 打开Excel导入数据
        /// </summary>
        /// <param name="fp"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private bool OpenExcelBussData(FarPoint.Win.Spread.FpSpread fp, ref string errMsg)
        {
            // Returns false with errMsg set when the file is missing or the sheet is empty. Any
            // other exception is rethrown wrapped. The loop has no row limit of its own and stops
            // only at the first source row whose first cell is blank.
            try
            {
                if (!File.Exists(MFMOwnFundInputForm.txtFilepath.Text))
                {
                    errMsg = "文件不存在！";
                    return false;
                }
                //复制一份文件
                string strNewFile = Application.StartupPath.ToString() + "\\temp.xls";
                // The chosen file is copied over temp.xls in the application's startup folder,
                // replacing any earlier copy, and only the copy is opened. The copy is named .xls
                // whatever the source file is called.
                File.Copy(MFMOwnFundInputForm.txtFilepath.Text, strNewFile, true);

                // The target grid is reset to one sheet with one row. Row 0 stays blank and each
                // record is appended below it, so record n ends up in grid row n.
                fp.Sheets.Clear();
                fp.Sheets.Add(new FarPoint.Win.Spread.SheetView());
                fp.ActiveSheet.RowCount = 1;


                // A separate spread control holds the opened workbook, so the form's grid receives
                // only the mapped values.
                FarPoint.Win.Spread.FpSpread fpspread = new FarPoint.Win.Spread.FpSpread();
                fpspread.OpenExcel(strNewFile, FarPoint.Excel.ExcelOpenFlags.None);
                // This emptiness test always reads the first cell of the second row, whatever
                // start row was chosen.
                if (fpspread.ActiveSheet.Cells[1, 0].Text == "")
                {
                    errMsg = "没有数据！";
                    return false;
                }
                // i is zero-based: a start row of 3 gives i = 2, the third spreadsheet row. Column
                // 0 of the source decides when to stop, so a blank first cell ends the import even
                // if later rows hold data.
                for (int i = Convert.ToInt32(MFMOwnFundInputForm.udStartRow.Value) - 1; fpspread.ActiveSheet.Cells[i, 0].Text != ""; i++)
                {
                    // The column count is set once, on the first record, while the grid still
                    // holds only its blank row.
                    if ((fp.ActiveSheet.RowCount == 1))
                    {
                        fp.ActiveSheet.ColumnCount = 16;
                    }
                    fp.ActiveSheet.RowCount += 1;
                    // With chkTellerWater checked, the number cell is left blank instead of being
                    // read from the file. This matches udOWNFUNDNO being disabled in that state.
                    if (MFMOwnFundInputForm.chkTellerWater.Checked)
                    {
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 0].Value = "";
                    }
                    else
                    {
                        // Column settings are 1-based, hence the - 1. For example, udOWNFUNDNO set
                        // to 2 reads source column index 1, which is column B.
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 0].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udOWNFUNDNO.Value) - 1].Value;
                    }
                    // Target columns: 0 number, 1 agency, 2 to 5 receiver name, account, bank name
                    // and bank number, 6 paying agency, 7 to 10 payer name, account, bank name and
                    // bank number, 11 digest, 12 debit subject, 13 credit subject, 14 amount, 15
                    // settlement type. A mapping of 0 leaves that cell empty.
                    if (Convert.ToInt32(MFMOwnFundInputForm.udBDGAGENCY.Value) != 0)
                    {
                        ElementItem? bdgagennotmp;
                        // Agency, paying agency and both subjects are resolved from their code.
                        // The cell shows the item's string form and its Tag holds ElementItemID.
                        // An unresolved code leaves the text empty and sets no Tag.
                        bdgagennotmp = QueryItemInfo("UNITINFO", fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udBDGAGENCY.Value) - 1].Text);
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 1].Value = GetItemToString(bdgagennotmp);
                        if (bdgagennotmp != null)
                        {
                            fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 1].Tag = bdgagennotmp.Value.ElementItemID;
                        }
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udRECINAME.Value) != 0)
                    {
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 2].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udRECINAME.Value) - 1].Value;
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udRECIACCOUNT.Value) != 0)
                    {
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 3].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udRECIACCOUNT.Value) - 1].Value;
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udRECIBANKNAME.Value) != 0)
                    {
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 4].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udRECIBANKNAME.Value) - 1].Value;
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udRECIBANKNO.Value) != 0)
                    {
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 5].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udRECIBANKNO.Value) - 1].Value;
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udPAYBDGAGENCY.Value) != 0)
                    {
                        ElementItem? paybdgagennotmp;
                        paybdgagennotmp = QueryItemInfo("UNITINFO", fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udPAYBDGAGENCY.Value) - 1].Text);
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 6].Value = GetItemToString(paybdgagennotmp);
                        if (paybdgagennotmp != null)
                        {
                            fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 6].Tag = paybdgagennotmp.Value.ElementItemID;
                        }
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udPAYNAME.Value) != 0)
                    {
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 7].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udPAYNAME.Value) - 1].Value;
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udPAYACCOUNT.Value) != 0)
                    {
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 8].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udPAYACCOUNT.Value) - 1].Value;
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udPAYBANKNAME.Value) != 0)
                    {
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 9].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udPAYBANKNAME.Value) - 1].Value;
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udPAYBANKNO.Value) != 0)
                    {
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 10].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udPAYBANKNO.Value) - 1].Value;
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udDIGEST.Value) != 0)
                    {
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 11].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udDIGEST.Value) - 1].Value;
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udDSUBJID.Value) != 0)
                    {
                        ElementItem? dsubj;
                        dsubj = QueryItemInfo("ACCTSUBJECT", fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udDSUBJID.Value) - 1].Text);
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 12].Value = GetItemToString(dsubj);
                        if (dsubj != null)
                        {
                            fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 12].Tag = dsubj.Value.ElementItemID;
                        }
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udCSUBJID.Value) != 0)
                    {
                        ElementItem? csubj;
                        csubj = QueryItemInfo("ACCTSUBJECT", fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udCSUBJID.Value) - 1].Text);
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 13].Value = GetItemToString(csubj);
                        if (csubj != null)
                        {
                            fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 13].Tag = csubj.Value.ElementItemID;
                        }
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udAMT.Value) != 0)
                    {
                        // The amount is copied as the raw cell value, with no conversion.
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 14].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udAMT.Value) - 1].Value;
                    }
                    if (Convert.ToInt32(MFMOwnFundInputForm.udSETTLETYPE.Value) != 0)
                    {
                        fp.ActiveSheet.Cells[fp.ActiveSheet.RowCount - 1, 15].Value = fpspread.ActiveSheet.Cells[i, Convert.ToInt32(MFMOwnFundInputForm.udSETTLETYPE.Value) - 1].Value;
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                throw new Exception("导入excel出现异常！", ex);
            }
        }

        /// <summary>
        /// Closing from here still raises FormClosing, so changes to the mapping are saved even
        /// when nothing is imported.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            MFMOwnFundInputForm.Close();
        }

        void txtFilepath_TextChanged(object sender, EventArgs e)
        {
            if (MFMOwnFundInputForm.txtFilepath.Text != null && MFMOwnFundInputForm.txtFilepath.Text != "")
            {
                if (MFMOwnFundInputForm.txtFilepath.Text.ToUpper().EndsWith(".XLS"))
                {
                    MFMOwnFundInputForm.comFileType.SelectedIndex = 0;
                }
                else
                {
                    MFMOwnFundInputForm.comFileType.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Checking the box disables the fund number control and clears it. Unchecking re-enables
        /// it and resets it to column 1, discarding any earlier choice.
        /// </summary>
        void chkTellerWater_CheckedChanged(object sender, EventArgs e)
        {
            if (MFMOwnFundInputForm.chkTellerWater.Checked)
            {
                MFMOwnFundInputForm.udOWNFUNDNO.Enabled = false;
                MFMOwnFundInputForm.udOWNFUNDNO.Text = "";
            }
            else
            {
                MFMOwnFundInputForm.udOWNFUNDNO.Enabled = true;
                MFMOwnFundInputForm.udOWNFUNDNO.Value = 1;
            }
        }

        /// <summary>
        /// Runs on every close, including after a failed or cancelled import.
        /// </summary>
        void OwnFundInputForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //保存控制文件数据
            SaveControlFile();
        }

        /// <summary>
        /// 查找单位信息
        /// </summary>
        /// <param name="elementcode"></param>
        /// <param name="itemcode"></param>
        /// <returns></returns>
        private ElementItem? QueryItemInfo(string elementcode, string itemcode)
        {
            String localItemCode;
            ElementItem elemntitem;
            FMSubjectModel subjectmodel;
            try
            {
                localItemCode = itemcode;
                // A code in brackets is taken from the text between the first "[" and the first
                // "]"; "Office [0102]", for example, gives "0102". If "]" is missing or comes
                // first, Substring gets a negative length and throws, and the catch below turns
                // that into null.
                if (localItemCode.IndexOf("[") != -1)
                {
                    localItemCode = itemcode.Substring(itemcode.IndexOf("[") + 1, itemcode.IndexOf("]") - itemcode.IndexOf("[") - 1);
                }
                // ElementItem is a value type, since it is used as ElementItem? with .Value. It
                // starts with default fields and is filled in or replaced below.
                elemntitem = new ElementItem();
                if (elementcode == "ACCTSUBJECT")
                {
                    // Subjects are looked up within the current business account. Every other
                    // element code goes through FMElementService.
                    subjectmodel = FMSubjectService.FindFMSubject(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, localItemCode);
                    if (subjectmodel != null)
                    {
                        elemntitem.ElementItemID = subjectmodel.SUBJID;
                        elemntitem.ElementItemCode = subjectmodel.SUBJCODE;
                        elemntitem.ElemnetItemName = subjectmodel.SUBJNAME;
                    }
                    else
                    {
                        // Clearing the code and name makes the check below return null for an
                        // unknown subject.
                        elemntitem.ElementItemCode = null;
                        elemntitem.ElemnetItemName = null;
                    }
                }
                else
                {
                    elemntitem = FMElementService.GetSingleElementItem(elementcode, localItemCode);
                }

                // An item counts as found only when both its code and its name are set;
                // ElementItemID alone is not checked.
                if (elemntitem.ElemnetItemName == null || elemntitem.ElementItemCode == null)
                {
                    return null;
                }
                else
                    return elemntitem;
            }
            catch (Exception)
            {
                // Any lookup failure, including a null code or a bad bracket, gives null, so
                // callers treat it like an unknown code.
                return null;
            }
        }

        private string GetItemToString(ElementItem? e)
        {
            // Null becomes an empty string, so an unresolved code leaves a blank grid cell.
            // Otherwise the item's own ToString text is shown.
            if (e == null)
            {
                return "";
            }
            else
            {
                return e.ToString();
            }
        }
    }
}

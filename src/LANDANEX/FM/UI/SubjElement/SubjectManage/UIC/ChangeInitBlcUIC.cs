/*
 * Drives the modal dialog that adjusts one subject's opening balance after the account has been
 * created. The constructor wires the Cancel and OK buttons. OnFormLoad fetches the balance record
 * for the form's SubjectID, copies it into the display text boxes and queues focus to the change
 * box. On OK, the typed change is added to the fetched INITVALUE and written into column 7 of the
 * active row of the caller's operatesheet. DialogResult OK then tells the caller to save that row.
 */
using System;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using LANDANEX.FM.Model.SubjElement;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;


namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    internal class ChangeInitBlcUIC : FMSubjBaseUIC
    {
        #region 字段属性

        private FMChangeInitBlcForm mFMChangeInitBlcForm;

        public FMChangeInitBlcForm FMChangeInitBlcForm
        {
            get { return mFMChangeInitBlcForm; }
        }

        /// <summary>
        /// 科目余额调整实体
        /// </summary>
        private FMSubjectBlcModel mFMSubjectBlcModel;

        #endregion

        /// <summary>
        /// Holds btnOK_focus as an EventHandler so OnFormLoad can queue it through BeginInvoke.
        /// WinForms calls an EventHandler queued this way with the form as sender and empty event
        /// args.
        /// </summary>
        public Delegate dofocus;

        public ChangeInitBlcUIC(FMChangeInitBlcForm fmchangeinitblcform)
            : base(fmchangeinitblcform)
        {
            try
            {
                this.mFMChangeInitBlcForm = fmchangeinitblcform;

                this.FMChangeInitBlcForm.btnCancle.Click += new EventHandler(btnCancle_Click);
                FMChangeInitBlcForm.btnOK.Click += new EventHandler(btnOK_Click);
                dofocus = new EventHandler(this.btnOK_focus);
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                //获取科目余额
                this.mFMSubjectBlcModel = FMSubjectBlcService.FindFMSubjectBlc(mFMChangeInitBlcForm.SubjectID);
                // LoadSubjectInfo reads the record just fetched. If that record is null, the
                // property reads throw and the catch below reports a load failure.
                this.LoadSubjectInfo();
                // BeginInvoke posts the focus call to the message queue, so it runs after this
                // load handler has returned rather than while the form is still loading.
                this.FMChangeInitBlcForm.BeginInvoke(dofocus);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMChangeInitBlcForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            mFMChangeInitBlcForm.Close();
        }
        /// <summary>
        /// 把调整值主动设置为焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_focus(object sender, EventArgs e)
        {
            mFMChangeInitBlcForm.txtChangValue.Focus();
        }
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an empty entry is rejected here. Text that is not a number passes this
                // check, makes Convert.ToDecimal throw a FormatException, and is reported by the
                // catch while the dialog stays open.
                if (mFMChangeInitBlcForm.txtChangValue.Text == null
                    || mFMChangeInitBlcForm.txtChangValue.Text == "")
                {
                    this.ShowWarningMsg("请输入调整值!");

                    mFMChangeInitBlcForm.txtChangValue.Focus();
                    return;
                }

                //改变期初余额
                mFMChangeInitBlcForm.operatesheet.Cells[mFMChangeInitBlcForm.operatesheet.ActiveRowIndex, 7].Value
                   = this.mFMSubjectBlcModel.INITVALUE + Convert.ToDecimal(this.FMChangeInitBlcForm.txtChangValue.Text);

                // The value written above is the fetched INITVALUE plus the change, whatever the
                // grid cell held: 100 and -30 give 70. ChangeInitBlc in InitValueFormUIC checks
                // this OK result before calling SaveInitBlcInfo, which reads column 7 back from
                // the sheet.
                mFMChangeInitBlcForm.DialogResult = DialogResult.OK;

                mFMChangeInitBlcForm.Close();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMChangeInitBlcForm, ex, "保存数据时出现异常！");
            }

        }

        /// <summary>
        /// 加载科目信息
        /// </summary>
        private void LoadSubjectInfo()
        {
            try
            {

                this.mFMChangeInitBlcForm.txtSubjCode.Text = this.mFMSubjectBlcModel.SUBJCODE;
                this.mFMChangeInitBlcForm.txtSubjName.Text = this.mFMSubjectBlcModel.SUBJNAME;
                this.mFMChangeInitBlcForm.txtYearDc.Text = this.mFMSubjectBlcModel.YEARDC;
                this.mFMChangeInitBlcForm.txtYearBlc.Text = this.mFMSubjectBlcModel.YEARBLC.ToString();
                this.mFMChangeInitBlcForm.txtInitDc.Text = this.mFMSubjectBlcModel.INITDC;
                this.mFMChangeInitBlcForm.txtInitValue.Text = this.mFMSubjectBlcModel.INITVALUE.ToString();
                this.mFMChangeInitBlcForm.txtJietoAll.Text = this.mFMSubjectBlcModel.JIETOTAL.ToString();
                this.mFMChangeInitBlcForm.txtDaitoAll.Text = this.mFMSubjectBlcModel.DAITOTAL.ToString();
                // The change box starts empty, so OK demands a fresh entry each time the dialog
                // opens.
                mFMChangeInitBlcForm.txtChangValue.Text = "";
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}

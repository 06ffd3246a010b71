/*
 * Maintains the categories of the current account in a five-column grid (code, name, char, ID,
 * account ID), with text boxes that mirror the active row. ShowData reloads the grid from
 * CredTypeService.Select, resets the mode and returns the form to read-only. GetFocus copies the
 * active row into the boxes and hidden labels, which Add, UpData and Delete then read. The marker
 * field holds the mode ("", "Add" or "Editor"), and the toolbar handler validates with verify and
 * modify before saving. The up and down buttons swap adjacent rows on screen and store both rows
 * at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.FM.BLL.Credense.CredType;
using LANDANEX.FM.Model.Credense.CredType;
using LANDANEX.FM.UI.BasicUIC;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using LANDANEX.FM.UI.Credense.CredType.Forms;
using LANDANEX.Framework.ApplicationContext;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;


namespace LANDANEX.FM.UI.Credense.CredType.UIC
{
    /// <summary>
    /// 功能描述：凭证类别设置界面的用户交互控制
    /// </summary>

    internal class CredTypeUIC : FMCredBaseUIC
    {
        /// <summary>
        /// This is the form whose grid, text boxes, hidden labels and buttons this class drives. It
        /// is set by the constructor before anything else reads it.
        /// </summary>
        private CredTypeForm mCredTypeForm;
        /// <summary>
        /// 功能：判断是否已经保存了数据
        /// True为已修改未保存
        /// False为已修改并保存
        /// </summary>
        private bool isNotSave = false;
        /// <summary>
        /// 功能：属性
        /// </summary>
        internal CredTypeForm MCREDTYPEFORM
        {
            get { return mCredTypeForm; }
            set { mCredTypeForm = value; }
        }

        /// <summary>
        /// 功能：标记：增加、编辑它们的状态
        /// </summary>
       public String marker = "";

        /// <summary>
        /// 功能：构造函数
        /// </summary>
        public CredTypeUIC(CredTypeForm CredTypeAddForm)
            : base(CredTypeAddForm)
        {
            // The form is stored before any handler is wired or data loaded, because
            // MCREDTYPEFORM, ShowData and GetFocus all read through this field.
            mCredTypeForm = CredTypeAddForm;

            //菜单添加
            MCREDTYPEFORM.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.ultManage_ToolClick);
            // 设定鼠标事件
            this.MCREDTYPEFORM.grdCredType.MouseUp += new MouseEventHandler(grdCredType_MouseUp);
            // The up and down buttons move the active row and store the change immediately,
            // whatever the marker mode.
            MCREDTYPEFORM.btnUP.Click += new EventHandler(btnUP_Click);
            MCREDTYPEFORM.btnDown.Click += new EventHandler(btnDown_Click);

            //先将凭证类别ID、账套ID控制住
            MCREDTYPEFORM.grdCredType.ActiveSheet.Columns[3].Visible = false;
            // Columns 3 and 4 hold the record ID and account ID. They stay hidden, but the move
            // and edit code still reads them back by index.
            MCREDTYPEFORM.grdCredType.ActiveSheet.Columns[4].Visible = false;

            //Textbox让其串类型
            TextCellType text = new TextCellType();
            // Text cells keep values such as the zero-padded codes from AddRow as strings rather
            // than numbers.
            mCredTypeForm.grdCredType.ActiveSheet.Columns[0].CellType = text;
            mCredTypeForm.grdCredType.ActiveSheet.Columns[1].CellType = text;
            mCredTypeForm.grdCredType.ActiveSheet.Columns[2].CellType = text;

            // All five columns are locked, so the grid only serves to select a row. Edits go
            // through the text boxes and reach the grid only when ShowData reloads after a save.
            mCredTypeForm.grdCredType.ActiveSheet.Columns[0].Locked = true;
            mCredTypeForm.grdCredType.ActiveSheet.Columns[1].Locked = true;
            mCredTypeForm.grdCredType.ActiveSheet.Columns[2].Locked = true;
            mCredTypeForm.grdCredType.ActiveSheet.Columns[3].Locked = true;
            mCredTypeForm.grdCredType.ActiveSheet.Columns[4].Locked = true;
            // The form starts read-only. The name and char boxes become writable only in the add
            // and modify modes.
            this.txtReadOnly();

            // These labels carry the account ID and record ID of the active row for Add, UpData
            // and Delete. GetFocus fills them, and they are never shown.
            mCredTypeForm.lblAcctID.Visible = false;
            mCredTypeForm.lblCredTypeID.Visible = false;

            // Loads the rows and clears marker and isNotSave, so the form opens in the idle mode.
            this.ShowData();
            this.MCREDTYPEFORM.grdCredType.ActiveSheet.ActiveRowIndex = 0;
            this.GetFocus();
        }

        #region DoEvent
        #region 按下移动按钮
        private void btnDown_Click(object sender, EventArgs e)
        {

            string swapText = "";
            int num = MCREDTYPEFORM.grdCredType.ActiveSheet.RowCount;
            int number = MCREDTYPEFORM.grdCredType.ActiveSheet.ActiveRowIndex;
            // Moving down needs a row below, so the last row is left alone. Columns 1 to 4 are
            // swapped but column 0 is not, so each position keeps its code. Example: rows 01/A/id
            // 5 and 02/B/id 7. Moving row 0 down gives 01/B/id 7 and 02/A/id 5, and UpdateRowDown
            // then stores record 7 with code 01 and record 5 with code 02.
            if (number < num - 1)
            {
                // change row name
                swapText = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 1].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 1].Text = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number + 1, 1].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number + 1, 1].Text = swapText;
                // change row char
                swapText = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 2].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 2].Text = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number + 1, 2].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number + 1, 2].Text = swapText;
                // change row id
                swapText = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 3].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 3].Text = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number + 1, 3].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number + 1, 3].Text = swapText;
                // change row accid
                swapText = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 4].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 4].Text = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number + 1, 4].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number + 1, 4].Text = swapText;

                // The store comes after the on-screen swap because UpdateRowDown reads the swapped
                // cell text. The selection then follows the moved row, and the text boxes are
                // refreshed.
                UpdateRowDown(number);
                MCREDTYPEFORM.grdCredType.ActiveSheet.ActiveRowIndex = number + 1;
                this.GetFocus();
            }
        }
        #endregion

        #region 按下上移按钮
        private void btnUP_Click(object sender, EventArgs e)
        {

            string swapText = "";
            int number = MCREDTYPEFORM.grdCredType.ActiveSheet.ActiveRowIndex;
            // Row 0 has nothing above it, so only index 1 and higher can move. The swap mirrors
            // btnDown_Click, using row number - 1 instead of number + 1.
            if (number >= 1)
            {
                // change row name
                swapText = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 1].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 1].Text = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number - 1, 1].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number - 1, 1].Text = swapText;
                // change row char
                swapText = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 2].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 2].Text = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number - 1, 2].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number - 1, 2].Text = swapText;
                // change row id
                swapText = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 3].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 3].Text = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number - 1, 3].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number - 1, 3].Text = swapText;
                // change row accid
                swapText = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 4].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number, 4].Text = MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number - 1, 4].Text;
                MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[number - 1, 4].Text = swapText;
                // UpdateRowUp reads rows number and number - 1 as they stand after the swap.
                UpdateRowUp(number);
                MCREDTYPEFORM.grdCredType.ActiveSheet.ActiveRowIndex = number - 1;
                this.GetFocus();
            }
        }
        #endregion

        #region 鼠标事件
        private void grdCredType_MouseUp(object sender, MouseEventArgs e)
        {
            // Refreshes the text boxes and hidden labels after a click selects another row. During
            // add or modify the grid is disabled, so the selection cannot change while a mode is
            // open.
            this.GetFocus();
        }
        #endregion

        #region 工具栏
        private void ultManage_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Starting add, modify or delete is refused while marker is "Add" or "Editor", so
                // at most one unsaved row or edit is open at a time.
                switch (e.ClickedItem.Text)
                {
                    case "增加":

                        //不能增加的情况：原始状态：修改
                        //修改时要先看是否保存了

                        if (this.marker == "Add")
                        {
                            this.ShowInformationMsg("现在是增加状态，请点击保存按钮！");
                            return;
                        }
                        if (this.marker == "Editor")
                        {
                            //有操作信息未保存
                            this.ShowInformationMsg("现在是编辑状态，请点击保存按钮！");
                            return;
                        }

                        // Marker is set before AddRow appends the new row. isNotSave makes Close
                        // ask before the window closes, and btnUnable keeps the move buttons off
                        // while the unsaved row exists.
                        this.marker = "Add";
                        this.AddRow();
                        this.txtWrite();
                        this.btnUnable();
                        //可以打开
                        this.isNotSave = true;
                        break;
                    case "保存":
                        //Add
                        if (this.marker == "Add")
                        {
                            //判断数据输入情况
                            if (!this.verify())
                            {
                                return;
                            }
                            // verify has just run with the appended row active, so that row was
                            // skipped in the duplicate check. ShowData then replaces the grid with
                            // the stored list, so the appended row is dropped whether Add
                            // succeeded or not.
                            this.marker = "";
                            this.Add();
                            this.ShowData();
                        }
                        //Editor
                        else if (this.marker == "Editor")
                        {
                            // modify runs first and short-circuits. An unchanged record gets only
                            // the no-change warning, and marker stays "Editor". On success
                            // ShowData reloads and marker ends empty.
                            if (modify() && this.verify())
                            {
                                this.UpData();
                                this.ShowData();
                                this.marker = "";
                            }
                        }
                        else if (this.marker == "")
                        {
                            this.ShowInformationMsg("请选择增加或者修改按钮，然后点击保存按钮！");
                            this.marker = "";
                            return;
                        }
                        break;
                    case "删除":
                        if (this.marker == "Add")
                        {
                            this.ShowInformationMsg("现在是增加状态，请点击保存按钮！");
                            return;
                        }
                        if (this.marker == "Editor")
                        {
                            this.ShowInformationMsg("现在是编辑状态，请点击保存按钮！");
                            return;
                        }
                        // The question dialog's result is compared by its string form, and only
                        // "OK" deletes. Delete takes the record ID from lblCredTypeID, which holds
                        // the row last passed to GetFocus.
                        if (ShowQuestionMsg("是否删除类别？").ToString() == "OK")
                        {
                            this.Delete();
                            ShowData();
                        }
                        break;
                    case "修改":
                        if (this.marker == "Add")
                        {
                            this.ShowInformationMsg("现在是增加状态，请点击保存按钮！");
                            return;
                        }
                        if (this.marker == "Editor")
                        {
                            this.ShowInformationMsg("现在是编辑状态，请点击保存按钮！");
                            return;
                        }
                        // Only the name and char boxes become writable, because txtWrite leaves
                        // the code box read-only. The code of an existing category therefore
                        // cannot be changed here.
                        this.marker = "Editor";
                        this.txtWrite();
                        this.btnUnable();
                        MCREDTYPEFORM.txtCredTypeName.Focus();
                        //可以打开
                        isNotSave = true;
                        break;
                    case "刷新":
                        this.ShowData();
                        break;
                    case "取消":
                        // Cancel discards by reloading: ShowData clears marker, drops any appended
                        // row and refills the text boxes from row 0.
                        if (this.marker != "")
                        {
                            this.marker = "";
                            this.ShowData();
                        }
                        break;
                    case "帮助":
                        this.MCREDTYPEFORM.ShowHelp();
                        break;
                    case "关闭":
                        // In an open mode the first question is asked here. Close then asks again,
                        // because isNotSave is still true. Any answer other than OK to either
                        // question keeps the form open.
                        if (this.marker == "Add")
                        {
                            if (this.ShowQuestionMsg("现在是增加状态,关闭后会丢失数据，是否关闭？").ToString() == "OK")
                                this.Close();
                            break;
                        }
                        else if (this.marker == "Editor")
                        {
                            if (this.ShowQuestionMsg("现在是修改状态,关闭后会丢失数据，是否关闭？").ToString() == "OK")
                                this.Close();
                            break;
                        }
                        else
                        {
                            this.Close();
                            break;
                        }

                }

            }
            catch (Exception thr)
            {

                throw;
            }
        }

        #endregion
        #endregion

        #region MethodSet
        #region 增加数据
        private void Add()
        {
            try
            {
                FMCredTypeModel acredtype = new FMCredTypeModel();
                // The account ID comes from the hidden label that GetFocus set. The code is the
                // one AddRow generated and GetFocus copied into txtCredTypeCode, since that box
                // stays read-only. A non-numeric label makes Convert.ToInt32 throw into the catch
                // below.
                acredtype.ACCTID = Convert.ToInt32(MCREDTYPEFORM.lblAcctID.Text);
                acredtype.CREDTYPECODE = MCREDTYPEFORM.txtCredTypeCode.Text;
                acredtype.CREDTYPENAME = MCREDTYPEFORM.txtCredTypeName.Text;
                acredtype.CREDTYPECHAR = MCREDTYPEFORM.txtCredTypeChar.Text;

                // The service returns a bool. false gives the exclamation message, while an
                // exception gives the error dialog.
                if (CredTypeService.Add(acredtype))
                {
                    this.ShowInformationMsg("增加成功！");
                }
                else
                    this.ShowExclamationMsg("增加失败！");
            }
            catch (Exception exc)
            {
                this.ShowErrorMsg("增加失败！", exc);
            }
        }
        #endregion

        #region 删除数据
        private void Delete()
        {
            try
            {
                //获取选中行的ID号
                int CredTypeID = Convert.ToInt32(MCREDTYPEFORM.lblCredTypeID.Text);
                // errMsg is a default passed by ref. The service may replace it with its own
                // reason, which is shown when Delete returns false. The account passed is taken
                // from the business parameters, not from lblAcctID.
                string errMsg = "删除失败！";
                // The name is captured before the call so that the success message can name the
                // removed category.
                string ss = MCREDTYPEFORM.txtCredTypeName.Text;
                //判断该凭证是否被使用，没有被使用返回True，被使用返回False
                if (CredTypeService.Delete(ApplicationContext.BusinessParameters.AcctID, CredTypeID, ref errMsg))
                {
                    this.ShowInformationMsg("删除\"" + ss + "\"成功！");
                }
                else
                    this.ShowExclamationMsg(errMsg);
            }
            catch (Exception exc)
            {

                this.ShowErrorMsg("删除失败,异常错误！", exc);
            }
        }
        #endregion

        #region 修改数据
        private void UpData()
        {
            try
            {
                FMCredTypeModel acredtype = new FMCredTypeModel();
                // Unlike Add, the model carries CREDTYPEID from lblCredTypeID, which is the record
                // that was selected when modify mode began.
                acredtype.CREDTYPEID = Convert.ToInt32(MCREDTYPEFORM.lblCredTypeID.Text);
                acredtype.ACCTID = Convert.ToInt32(MCREDTYPEFORM.lblAcctID.Text);
                acredtype.CREDTYPECODE = MCREDTYPEFORM.txtCredTypeCode.Text;
                acredtype.CREDTYPENAME = MCREDTYPEFORM.txtCredTypeName.Text;
                acredtype.CREDTYPECHAR = MCREDTYPEFORM.txtCredTypeChar.Text;

                if (CredTypeService.Update(acredtype))
                {
                    this.ShowInformationMsg("数据修改成功！");
                }
                else
                    this.ShowExclamationMsg("数据修改失败！");
            }
            catch (Exception exc)
            {
                this.ShowErrorMsg("数据修改失败！", exc);
            }
        }
        #endregion

        #region 向上修改改数据
        /// <summary>
        /// Stores rows row and row - 1 as they read after btnUP_Click's swap, each with the code of
        /// its new position. Because of &amp;&amp;, the second Update is not attempted when the
        /// first returns false. If only the second fails, the first row is already stored while the
        /// message reports failure.
        /// </summary>
        private void UpdateRowUp(int row)
        {
            try
            {
                //第row是修改后的数据
                FMCredTypeModel acredtype_row = new FMCredTypeModel();
                // A blank or non-numeric ID cell makes Convert.ToInt32 throw, and the catch
                // reports it as a failed change.
                acredtype_row.CREDTYPEID = Convert.ToInt32(mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 3].Text);
                acredtype_row.ACCTID = Convert.ToInt32(mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 4].Text);
                acredtype_row.CREDTYPECODE = mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 0].Text;
                acredtype_row.CREDTYPENAME = mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 1].Text;
                acredtype_row.CREDTYPECHAR = mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 2].Text;


                //第row－1是修改后的数据
                FMCredTypeModel acredtype_row1 = new FMCredTypeModel();
                acredtype_row1.CREDTYPEID = Convert.ToInt32(mCredTypeForm.grdCredType.ActiveSheet.Cells[row - 1, 3].Text);
                acredtype_row1.ACCTID = Convert.ToInt32(mCredTypeForm.grdCredType.ActiveSheet.Cells[row - 1, 4].Text);
                acredtype_row1.CREDTYPECODE = mCredTypeForm.grdCredType.ActiveSheet.Cells[row - 1, 0].Text;
                acredtype_row1.CREDTYPENAME = mCredTypeForm.grdCredType.ActiveSheet.Cells[row - 1, 1].Text;
                acredtype_row1.CREDTYPECHAR = mCredTypeForm.grdCredType.ActiveSheet.Cells[row - 1, 2].Text;

                if ((CredTypeService.Update(acredtype_row)) && (CredTypeService.Update(acredtype_row1)))
                {

                }
                else
                    this.ShowExclamationMsg("数据修改失败！");
            }
            catch (Exception exc)
            {
                this.ShowErrorMsg("数据修改失败！", exc);
            }
        }
        #endregion

        #region 向下修改改数据
        /// <summary>
        /// Counterpart of UpdateRowUp for row and row + 1. The same partial-save case applies when
        /// only the first update succeeds.
        /// </summary>
        private void UpdateRowDown(int row)
        {
            try
            {
                //第row是修改后的数据
                FMCredTypeModel acredtype_row = new FMCredTypeModel();
                acredtype_row.CREDTYPEID = Convert.ToInt32(mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 3].Text);
                acredtype_row.ACCTID = Convert.ToInt32(mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 4].Text);
                acredtype_row.CREDTYPECODE = mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 0].Text;
                acredtype_row.CREDTYPENAME = mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 1].Text;
                acredtype_row.CREDTYPECHAR = mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 2].Text;


                //第row＋1是修改后的数据
                FMCredTypeModel acredtype_row1 = new FMCredTypeModel();
                // Row + 1 exists because btnDown_Click only calls this when the active row is not
                // the last.
                acredtype_row1.CREDTYPEID = Convert.ToInt32(mCredTypeForm.grdCredType.ActiveSheet.Cells[row + 1, 3].Text);
                acredtype_row1.ACCTID = Convert.ToInt32(mCredTypeForm.grdCredType.ActiveSheet.Cells[row + 1, 4].Text);
                acredtype_row1.CREDTYPECODE = mCredTypeForm.grdCredType.ActiveSheet.Cells[row + 1, 0].Text;
                acredtype_row1.CREDTYPENAME = mCredTypeForm.grdCredType.ActiveSheet.Cells[row + 1, 1].Text;
                acredtype_row1.CREDTYPECHAR = mCredTypeForm.grdCredType.ActiveSheet.Cells[row + 1, 2].Text;

                if ((CredTypeService.Update(acredtype_row)) && (CredTypeService.Update(acredtype_row1)))
                {

                }
                else
                    this.ShowExclamationMsg("数据修改失败！");
            }
            catch (Exception exc)
            {
                this.ShowErrorMsg("数据修改失败！", exc);
            }
        }
        #endregion

        #region 显示数据
        private void ShowData()
        {
            try
            {
                // Clearing marker here means every reload ends any open add or edit mode: after
                // save, delete, refresh, cancel and at construction.
                marker = "";

                List<FMCredTypeModel> list_jl = CredTypeService.Select(ApplicationContext.BusinessParameters.AcctID);
                this.mCredTypeForm.grdCredType.ActiveSheet.RowCount = list_jl.Count;

                // A new five-column data model replaces the old one, which discards all cells,
                // including a row appended by AddRow. With an empty list the grid ends with zero
                // rows.
                ISheetDataModel model = new DefaultSheetDataModel(list_jl.Count, 5);
                this.mCredTypeForm.grdCredType.ActiveSheet.Models.Data = model;

                //datagridview显示列表中数据
                for (int i = 0; i < mCredTypeForm.grdCredType.ActiveSheet.RowCount; i++)
                {
                    // Columns are filled in the fixed order code, name, char, ID, account ID,
                    // because the move, edit and GetFocus code reads them back by index.
                    mCredTypeForm.grdCredType.ActiveSheet.Cells[i, 0].Text = Convert.ToString(list_jl[i].CREDTYPECODE);
                    mCredTypeForm.grdCredType.ActiveSheet.Cells[i, 1].Text = list_jl[i].CREDTYPENAME;
                    mCredTypeForm.grdCredType.ActiveSheet.Cells[i, 2].Text = Convert.ToString(list_jl[i].CREDTYPECHAR);
                    mCredTypeForm.grdCredType.ActiveSheet.Cells[i, 3].Text = Convert.ToString(list_jl[i].CREDTYPEID);
                    mCredTypeForm.grdCredType.ActiveSheet.Cells[i, 4].Text = Convert.ToString(list_jl[i].ACCTID);
                }

                // The selection returns to row 0 after every reload. When the list is empty,
                // GetFocus does nothing and the text boxes keep their previous values.
                this.MCREDTYPEFORM.grdCredType.ActiveSheet.ActiveRowIndex = 0;
                this.GetFocus();

                // Restores the read-only boxes, the enabled grid and the move buttons. Clearing
                // isNotSave means Close no longer asks.
                this.txtReadOnly();
                this.btnEnable();
                isNotSave = false;
            }
            catch (Exception exc)
            {
                this.ShowErrorMsg("数据显示错误，请检查连接。", exc);
            }
        }
        #endregion

        #region 关闭窗口
        private void Close()
        {
            // isNotSave is true only between starting add or modify and the next ShowData, so
            // closing from the idle mode needs no confirmation.
            if (isNotSave)
            {
                if (this.ShowQuestionMsg("是否关闭此窗口？").ToString() == "OK")
                {
                    mCredTypeForm.Close();
                }
            }
            else
            {
                mCredTypeForm.Close();
            }
        }
        #endregion

        #region 增加行

        private void AddRow()
        {
            // The new row is appended at index row, the old count. Its code is the previous last
            // code plus one, or 1 for the first row, and values below 10 are padded to two digits.
            // After "08" comes "09", after "09" comes "10", and after "12" comes "13".
            int row = MCREDTYPEFORM.grdCredType.ActiveSheet.Rows.Count;
            MCREDTYPEFORM.grdCredType.ActiveSheet.Rows.Add(row, 1);
            //获取最后一行分类代码
            int b = 0;
            if (MCREDTYPEFORM.grdCredType.ActiveSheet.Rows.Count == 1)
            {
                b = 1;
            }
            else
            {
                // The previous code must parse as an integer. Otherwise Convert.ToInt32 throws,
                // and AddRow has no catch of its own.
                b = Convert.ToInt32(mCredTypeForm.grdCredType.ActiveSheet.Cells[row - 1, 0].Text) + 1;
            }
            if (b < 10)
            {
                mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 0].Text = "0" + b;
            }
            else
            {
                mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 0].Text = Convert.ToString(Convert.ToInt32(mCredTypeForm.grdCredType.ActiveSheet.Cells[row - 1, 0].Text) + 1);
            }
            // Selecting the new row and calling GetFocus copies its generated code and its empty
            // name and char into the boxes, and leaves lblCredTypeID empty.
            MCREDTYPEFORM.grdCredType.ActiveSheet.ActiveRowIndex = row;
            this.GetFocus();
            mCredTypeForm.txtCredTypeName.Focus();
        }
        #endregion

        #region 允许输入
        /// <summary>
        /// This toggles Enabled, unlike txtWrite and txtReadOnly, which toggle ReadOnly.
        /// </summary>
        private void TxtEditor()
        {
            mCredTypeForm.txtCredTypeChar.Enabled = true;
            mCredTypeForm.txtCredTypeCode.Enabled = true;
            mCredTypeForm.txtCredTypeName.Enabled = true;
        }
        #endregion

        #region 禁止输入
        private void TxtNoEditor()
        {
            mCredTypeForm.txtCredTypeChar.Enabled = false;
            mCredTypeForm.txtCredTypeCode.Enabled = false;
            mCredTypeForm.txtCredTypeName.Enabled = false;
        }
        #endregion

        #region 取值
        private void GetFocus()
        {
            // With no rows there is nothing to copy, so the boxes and labels keep their current
            // text.
            if (mCredTypeForm.grdCredType.ActiveSheet.RowCount != 0)
            {
                int row = this.MCREDTYPEFORM.grdCredType.ActiveSheet.ActiveRowIndex;
                mCredTypeForm.lblCredTypeID.Text = mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 3].Text;

                // The account label takes the current business account, not grid column 4.
                mCredTypeForm.lblAcctID.Text = Convert.ToString(ApplicationContext.BusinessParameters.AcctID); ;
                mCredTypeForm.txtCredTypeCode.Text = mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 0].Text;
                mCredTypeForm.txtCredTypeName.Text = mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 1].Text;
                mCredTypeForm.txtCredTypeChar.Text = mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 2].Text;
            }
        }
        #endregion

        #region 判断输入
        /// <summary>
        /// Checks a new or edited category before it is saved. Name and prefix must not match any
        /// other grid row, and code, name and prefix must not be empty.
        /// </summary>
        private bool verify()
        {
            int row = MCREDTYPEFORM.grdCredType.ActiveSheet.RowCount;
            for (int i = 0; i < row; i++)
            {
                // The active row is the one being added or edited, so it is skipped. An empty
                // entry is caught by the empty checks below.
                if (i == MCREDTYPEFORM.grdCredType.ActiveSheet.ActiveRowIndex)
                {
                    continue;
                }
                // The comparisons use exact string equality with no trimming, so "A" and "A "
                // count as different names.
                if (MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[i, 1].Text == mCredTypeForm.txtCredTypeName.Text)
                {
                    this.ShowWarningMsg("凭证类别名称不能重复！");
                    mCredTypeForm.txtCredTypeName.Focus();
                    return false;
                }
                if (MCREDTYPEFORM.grdCredType.ActiveSheet.Cells[i, 2].Text == mCredTypeForm.txtCredTypeChar.Text)
                {
                    this.ShowWarningMsg("凭证字不能重复！");
                    mCredTypeForm.txtCredTypeChar.Focus();
                    return false;
                }
            }
            if (mCredTypeForm.txtCredTypeCode.Text == "")
            {
                this.ShowWarningMsg("凭证类别编码不能为空！");
                mCredTypeForm.txtCredTypeCode.Focus();
                return false;
            }
            if (mCredTypeForm.txtCredTypeName.Text == "")
            {
                this.ShowWarningMsg("凭证类别名称不能为空！");
                mCredTypeForm.txtCredTypeName.Focus();
                return false;
            }
            if (mCredTypeForm.txtCredTypeChar.Text == "")
            {
                this.ShowWarningMsg("凭证字不能为空！");
                mCredTypeForm.txtCredTypeChar.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region 修改判断
        private bool modify()
        {
            int code = 0;
            int name = 0;
            int nchar = 0;
            int row = MCREDTYPEFORM.grdCredType.ActiveSheet.ActiveRowIndex;
            // Each box is compared with the active row's cells. Those cells still hold the stored
            // values because the grid is locked. The save is refused only when all three match.
            if (mCredTypeForm.txtCredTypeCode.Text == mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 0].Text)
            {
                code = 1;
            }
            if (mCredTypeForm.txtCredTypeName.Text == mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 1].Text)
            {
                name = 1;
            }
            if (mCredTypeForm.txtCredTypeChar.Text == mCredTypeForm.grdCredType.ActiveSheet.Cells[row, 2].Text)
            {
                nchar = 1;
            }
            if (code == 1 && name == 1 && nchar == 1)
            {
                this.ShowWarningMsg("您没有对数据进行修改！");
                mCredTypeForm.txtCredTypeCode.Focus();
                return false;
            }

            code = 0;
            name = 0;
            nchar = 0;
            return true;
        }
        #endregion

        #region 文本框只读
        private void txtReadOnly()
        {
            this.MCREDTYPEFORM.txtCredTypeCode.ReadOnly = true;
            this.MCREDTYPEFORM.txtCredTypeName.ReadOnly = true;
            this.MCREDTYPEFORM.txtCredTypeChar.ReadOnly = true;
            // Re-enabling the grid lets the user select rows again once an add or edit has ended.
            this.MCREDTYPEFORM.grdCredType.Enabled = true;
        }
        #endregion

        #region 文本框可写
        private void txtWrite()
        {
            this.MCREDTYPEFORM.txtCredTypeName.ReadOnly = false;
            this.MCREDTYPEFORM.txtCredTypeChar.ReadOnly = false;
            // Disabling the grid keeps the active row fixed during the edit. That row is the one
            // verify skips and modify compares against. The move buttons are enabled here, but
            // both toolbar callers call btnUnable right after.
            this.MCREDTYPEFORM.grdCredType.Enabled = false;
            this.MCREDTYPEFORM.btnDown.Enabled = true;
            this.MCREDTYPEFORM.btnUP.Enabled = true;
        }
        #endregion

        #region 按钮可用
        private void btnEnable()
        {
            this.MCREDTYPEFORM.btnDown.Enabled = true;
            this.MCREDTYPEFORM.btnUP.Enabled = true;
        }

        #endregion

        #region 按钮不可用
        private void btnUnable()
        {
            this.MCREDTYPEFORM.btnDown.Enabled = false;
            this.MCREDTYPEFORM.btnUP.Enabled = false;
        }
        #endregion
        #endregion
    }

}

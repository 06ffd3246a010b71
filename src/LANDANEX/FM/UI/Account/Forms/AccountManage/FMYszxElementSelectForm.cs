/*
 * Lets the user map each auxiliary accounting type of the source account set named by ZtCode to
 * one system auxiliary element, and map each of that type's source items to a target item of that
 * element. On load, the tree lists the set's types, each marked 已设置 or 未设置 depending on whether a
 * saved setting exists. Selecting a type fills the grid with its source items in columns 0–3 and
 * any saved target items in columns 4–6. Choosing a target element in the combo pre-fills targets
 * by matching item codes, editing column 4 asks FMPTElementService for a single item, and checking
 * chkIsPass clears the grid to skip the type. 保存 writes the selected type in one DAO transaction,
 * while 确定 closes only after the DAO's check passes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using LANDANEX.DC;
using LANDANEX.FM.Model.SubjElement;
using System.Data;
using LANDANEX.FM.DAL.Account;

namespace LANDANEX.FM.UI.Account.Forms.AccountManage
{
    public partial class FmYszxElementSelectForm : LANDANEX.FM.UI.BasicForm.FMDialogRootForm
    {
       
        /// <summary>
        /// One DAO instance serves every query and save in the form, so the schema set on it in
        /// Load and the transaction opened in SaveFmElementSelect both live on this shared object.
        /// </summary>
        private OraYszxAccountConvertDAO mOraYszxAccountConvertDAO;

        /// <summary>
        /// Backing field for FMPTElementService; the constructor fills it and
        /// fpfmelement_EditModeOn and SaveFmElementSelect use it to look up single target items.
        /// </summary>
        private LANDANEX.FM.UI.Common.FMPTElementUIService iFMPTElementService;

        /// <summary>
        ///  辅助核算接口。
        /// </summary>
        public LANDANEX.FM.UI.Common.FMPTElementUIService FMPTElementService
        {
            get
            {
                return this.iFMPTElementService;
            }
            set
            {
                this.iFMPTElementService = value;
            }
        }


        /// <summary>
        /// Schema name copied onto the DAO at the start of Load, so it has to be assigned before
        /// the form is shown; setting it afterwards has no effect on the DAO.
        /// </summary>
        private string yszxscheme;
        public string YszxScheme
        {
            get { return yszxscheme; }
            set { yszxscheme = value; }
        }

        /// <summary>
        /// Source account set code used by every DAO call; the ZtCode property and direct uses of
        /// ztcode read the same value.
        /// </summary>
        private string ztcode;
        public string ZtCode
        {
            get { return ztcode; }
            set { ztcode = value; }
        }

        /// <summary>
        /// Builds the designer controls, then creates the item lookup service and the DAO; neither
        /// is usable for queries until Load has set the DAO schema.
        /// </summary>
        public FmYszxElementSelectForm()
        {
            InitializeComponent();
            this.FMPTElementService = new LANDANEX.FM.UI.Common.FMPTElementUIService();

            mOraYszxAccountConvertDAO = new OraYszxAccountConvertDAO();
        }

        private void FmElementSelectForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before any DAO query below, because all later reads and saves go
                // through this schema.
                mOraYszxAccountConvertDAO.YszxSchema = yszxscheme;


                // Clears the tree, combo and grid first so that every Load starts from an empty
                // state.
                utYszxAstTree.Nodes.Clear();
                comFmElement.Items.Clear();
                fpfmelement.ActiveSheet.RowCount = 0;

                // The root node key "parent000" is the sentinel that the select, save and checkbox
                // handlers test so they can ignore the root.
                utYszxAstTree.Nodes.Add("parent000", "辅助核算类型");


                LANDANEX.FM.BLL.SubjElement.IFMSysElementService mFMElementService = LANDANEX.FM.BLL.FMBOFactory.GetFMSysElementService();
                List<FMSysElementModel> all = mFMElementService.FindAllFMSysElement();
                if (all != null && all.Count > 0)
                {
                    for (int i = 0; i < all.Count; i++)
                    {
                        // Only elements with a non-empty SOURCEELEMENT are offered, because the
                        // combo handlers and the save path pass SOURCEELEMENT on to the item
                        // lookups.
                        if (all[i].SOURCEELEMENT != null && all[i].SOURCEELEMENT != "")
                        {
                            comFmElement.Items.Add(all[i]);
                        }
                    }
                }

                DataTable dtAllAst = mOraYszxAccountConvertDAO.GetAllZtAstList(ZtCode);
                if (dtAllAst != null && dtAllAst.Rows.Count > 0)
                {
                    for (int k = 0; k < dtAllAst.Rows.Count; k++)
                    {

                        // Each type becomes a child of the root, keyed by ASTCODE, so later
                        // handlers can use the node key directly as the type code for DAO calls.
                        utYszxAstTree.Nodes[0].Nodes.Add(dtAllAst.Rows[k]["ASTCODE"].ToString(),
                                                        dtAllAst.Rows[k]["ASTNAME"].ToString());

                        DataTable dtAstSetElementinfo = mOraYszxAccountConvertDAO.GetZtCvElement(ztcode, dtAllAst.Rows[k]["ASTCODE"].ToString()); //查询财政对相关辅助核算指定情况

                        // A type counts as set as soon as any saved row exists for it; the marker
                        // text is part of the node text, which the save method later rewrites.
                        if (dtAstSetElementinfo == null || dtAstSetElementinfo.Rows.Count == 0)
                        {
                            utYszxAstTree.Nodes[0].Nodes[dtAllAst.Rows[k]["ASTCODE"].ToString()].Text += "(未设置)";
                        }
                        else
                        {
                            utYszxAstTree.Nodes[0].Nodes[dtAllAst.Rows[k]["ASTCODE"].ToString()].Text += "(已设置)";
                        }
                    }
                }
                utYszxAstTree.ExpandAll();
            }
            catch (Exception ex)
            {
                // Any failure stops the remaining tree building and only shows the message, so the
                // tree can end up partly filled.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void utYszxAstTree_AfterSelect(object sender, SelectEventArgs e)
        {
            try
            {
                // For the root, the editing tab is hidden and the grid emptied, because the root
                // has no items to map.
                if (e.NewSelections.Count > 0)
                {
                    string nodekey = e.NewSelections[0].Key;
                    if (nodekey == "parent000")
                    {
                        tabFmelement.Visible = false;
                        this.tabPage1.Text = "辅助核算项:";
                        this.fpfmelement.ActiveSheet.RowCount = 0;
                        return;
                    }
                    else
                    {
                        tabFmelement.Visible = true;
                        this.tabPage1.Text = "辅助核算项:" + e.NewSelections[0].Text;
                        // If the box was checked, this change raises chkIsPass_CheckedChanged,
                        // which re-enables the combo and may refill the grid; the RowCount reset
                        // two lines below clears whatever that refill loaded.
                        this.chkIsPass.Checked = false;
                        this.comFmElement.Text = "";
                        this.fpfmelement.ActiveSheet.RowCount = 0;


                        DataTable dtAstSetElementinfo = mOraYszxAccountConvertDAO.GetZtCvElement(ztcode, nodekey);
                        if (dtAstSetElementinfo != null && dtAstSetElementinfo.Rows.Count > 0)
                        {
                            // NumericUpDown rejects values above its designer maximum of 10 with
                            // an exception, which the catch below turns into a message and which
                            // ends loading for this node.
                            this.numUserLevel.Value = Convert.ToInt32(dtAstSetElementinfo.Rows[0]["ELTLEVEL"].ToString());
                            // ISCONVERT "0" means the type is skipped, matching the save path,
                            // which writes 0 when chkIsPass is checked; checking the box here
                            // fires its handler, which clears the grid and disables the combo.
                            this.chkIsPass.Checked = (dtAstSetElementinfo.Rows[0]["ISCONVERT"].ToString() == "0") ? true : false;

                            // Finds the saved target element by comparing ELTFIELDCODE with the
                            // stored REFFIELDCODE. Setting SelectedIndex raises
                            // comFmElement_SelectedIndexChanged, but at this point the grid has
                            // zero rows, so that handler fills nothing.
                            for (int i = 0; i < this.comFmElement.Items.Count; i++)
                            {
                                FMSysElementModel element = (FMSysElementModel)this.comFmElement.Items[i];
                                if (element.ELTFIELDCODE == dtAstSetElementinfo.Rows[0]["REFFIELDCODE"].ToString())
                                {
                                    this.comFmElement.SelectedIndex = i;
                                    this.comFmElement.Text = element.ToString();
                                    break;
                                }
                            }
                        }
                        DataTable dtAllAstItem = mOraYszxAccountConvertDAO.GetAllZtAstItemList(ZtCode, nodekey); //查询财政辅助项列表
                        // The grid is filled only when the type is not skipped, so a skipped type
                        // always shows an empty grid.
                        if (dtAllAstItem != null && dtAllAstItem.Rows.Count > 0 && !this.chkIsPass.Checked)
                        {
                            this.fpfmelement.ActiveSheet.RowCount = dtAllAstItem.Rows.Count;
                            for (int j = 0; j < dtAllAstItem.Rows.Count; j++)
                            {
                                this.fpfmelement.ActiveSheet.Cells[j, 0].Text = dtAllAstItem.Rows[j]["ZTCODE"].ToString();
                                this.fpfmelement.ActiveSheet.Cells[j, 1].Text = dtAllAstItem.Rows[j]["ASTCODE"].ToString();
                                this.fpfmelement.ActiveSheet.Cells[j, 2].Text = dtAllAstItem.Rows[j]["REFCODE"].ToString();
                                this.fpfmelement.ActiveSheet.Cells[j, 3].Text = dtAllAstItem.Rows[j]["REFNAME"].ToString();


                                // Issues one query per source item row; rows without a saved
                                // mapping keep empty cells in columns 4–6.
                                DataTable dtZtAstItemCv = mOraYszxAccountConvertDAO.GetZtCvItemList(ztcode,
                                                                                                    nodekey,
                                                                                                    dtAllAstItem.Rows[j]["REFCODE"].ToString()); //查询财政辅助项对应情况
                                if (dtZtAstItemCv != null && dtZtAstItemCv.Rows.Count > 0)
                                {
                                    this.fpfmelement.ActiveSheet.Cells[j, 6].Text = dtZtAstItemCv.Rows[0]["NEWITEMID"].ToString();
                                    this.fpfmelement.ActiveSheet.Cells[j, 4].Text = dtZtAstItemCv.Rows[0]["NEWITEMCODE"].ToString();
                                    this.fpfmelement.ActiveSheet.Cells[j, 5].Text = dtZtAstItemCv.Rows[0]["NEWITEMNAME"].ToString();
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void fpfmelement_EditModeOn(object sender, EventArgs e)
        {
            try
            {
                // Only the target code column starts the lookup; the name and ID columns are
                // filled by it.
                if (this.fpfmelement.ActiveSheet.ActiveColumnIndex == 4)
                {
                    #region  维护辅助项代码列，先选择对应的辅助项
                    if (this.comFmElement.Text == null || this.comFmElement.Text == "")
                    {
                        System.Windows.Forms.MessageBox.Show("请先选择对应的辅助项！");
                        return;
                    }

                    
                    // The active cell stays locked while the lookup runs and is unlocked again
                    // below, once the result has been written.
                    this.fpfmelement.ActiveSheet.ActiveCell.Locked = true;

                    FMSysElementModel record = (FMSysElementModel)this.comFmElement.SelectedItem;
                    string sourceElementCode = record.SOURCEELEMENT;
                    // The level comes from numUserLevel at the moment of editing, so changing the
                    // level affects later lookups only.
                    int elelevel = Convert.ToInt32(this.numUserLevel.Value);

                    ElementItem item = this.FMPTElementService.GetSingleElementItemByForm(sourceElementCode, elelevel);
                    // An ElementItemID of 0 is treated as no choice, and in that case the row
                    // keeps its previous target cells.
                    if (item.ElementItemID != 0)
                    {
                        this.fpfmelement.ActiveSheet.Cells[this.fpfmelement.ActiveSheet.ActiveRowIndex, 4].Text = item.ElementItemCode;
                        this.fpfmelement.ActiveSheet.Cells[this.fpfmelement.ActiveSheet.ActiveRowIndex, 5].Text = item.ElemnetItemName;
                        this.fpfmelement.ActiveSheet.Cells[this.fpfmelement.ActiveSheet.ActiveRowIndex, 6].Text = item.ElementItemID.ToString();
                    }
                    this.fpfmelement.ActiveSheet.ActiveCell.Locked = false;
                    #endregion
                }
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 工具条控制。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                // The keys match the ButtonTool keys created in the designer; any other tool key
                // does nothing here.
                switch (e.Tool.Key)
                {
                    case "保存":
                        this.SaveFmElementSelect();
                        break;
                    case "确定":
                        this.SaveAllFmElementSelect();
                        break;
                    case "关闭":
                        this.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Does not save the selected type itself; it only asks the DAO to check the whole account
        /// set and closes only when that check succeeds.
        /// </summary>
        private void SaveAllFmElementSelect()
        {
            string message = "";
            // On failure the DAO returns its reason through message, and the form stays open so
            // the user can finish the missing settings.
            if (!this.mOraYszxAccountConvertDAO.CheckEltstate(ztcode, ref message))
            {
                MessageBox.Show(message);
                return;
            }
            this.Close();
        }

        /// <summary>
        /// 设置辅助信息提取
        /// </summary>
        private void SaveFmElementSelect()
        {
            try
            {
                // No node, or the root, means there is nothing to save, and the method returns
                // before any transaction is opened.
                if (this.utYszxAstTree.ActiveNode == null || this.utYszxAstTree.ActiveNode.Key == "parent000")
                {
                    return;
                }

                string nodekey = this.utYszxAstTree.ActiveNode.Key;


                // The transaction starts before validation, so every validation exit below has to
                // roll back before it returns.
                mOraYszxAccountConvertDAO.BeginTransaction();
                try
                {
                    bool isPass = this.chkIsPass.Checked;
                    int ElementLevel = Convert.ToInt32(this.numUserLevel.Value);

                    LANDANEX.FM.BLL.SubjElement.IFMElementService FMElementService = LANDANEX.FM.BLL.FMBOFactory.GetFMElementService();

                    FMSysElementModel record = null;
                    if (!isPass)
                    {
                        if (this.comFmElement.SelectedItem == null)
                        {
                            mOraYszxAccountConvertDAO.RollbackTranction();
                            MessageBox.Show("请先选择对应的核算项！");
                            return;
                        }
                        record = (FMSysElementModel)this.comFmElement.SelectedItem;
                        string sourceElementCode = record.SOURCEELEMENT;
                        // Example: with three grid rows and the second one's code cell empty, the
                        // loop rolls back and reports 第2行, because the row number is i + 1.
                        for (int i = 0; i < this.fpfmelement.ActiveSheet.RowCount; i++)
                        {
                            // The code cell (column 4) must name an item of the target element.
                            // Name and ID are taken from that item, so a code typed by hand is
                            // saved with its own ID.
                            ElementItem typed = this.FMPTElementService.GetSingleElementItemByItemCode(sourceElementCode, this.fpfmelement.ActiveSheet.Cells[i, 4].Text);
                            if (this.fpfmelement.ActiveSheet.Cells[i, 4].Text == null || this.fpfmelement.ActiveSheet.Cells[i, 4].Text == "" || typed.ElementItemID == 0)
                            {
                                mOraYszxAccountConvertDAO.RollbackTranction();
                                MessageBox.Show(string.Format("请先设置第{0}行的对应的辅助核算编码！", (i + 1)));
                                return;
                            }
                            // Overwrites the name and ID cells with the looked-up item, so the
                            // saved relation rows below take their values from these cells.
                            this.fpfmelement.ActiveSheet.Cells[i, 5].Text = typed.ElemnetItemName;
                            this.fpfmelement.ActiveSheet.Cells[i, 6].Text = typed.ElementItemID.ToString();
                        }
                    }

                    //1 设置辅助核算指定
                    DataTable dtZtElement = mOraYszxAccountConvertDAO.GetZtCvElement(ztcode, nodekey);
                    // The returned table is used only for its column layout; the existing rows are
                    // dropped and exactly one new row describes the type's setting.
                    dtZtElement.Rows.Clear();
                    DataRow drZtElement = dtZtElement.NewRow();

                    drZtElement["ZTCODE"] = ztcode;
                    drZtElement["ACCTID"] = 0;
                    drZtElement["ASTCODE"] = nodekey;
                    drZtElement["ASTNAME"] = "";
                    // Stores 0 for a skipped type and 1 for a converted one; the select and
                    // checkbox handlers read "0" back as checked.
                    drZtElement["ISCONVERT"] = (isPass) ? 0 : 1;
                    drZtElement["ELTLEVEL"] = ElementLevel;
                    // A skipped type saves empty element fields, because no combo choice is
                    // required in that case.
                    if (isPass)
                    {
                        drZtElement["ACCTELTCODE"] = "";
                        drZtElement["REFFIELDCODE"] = "";
                        drZtElement["REFFIELDNAME"] = "";
                    }
                    else
                    {
                        drZtElement["ACCTELTCODE"] = record.SOURCEELEMENT;
                        drZtElement["REFFIELDCODE"] = record.ELTFIELDCODE;
                        drZtElement["REFFIELDNAME"] = record.ELTFIELDNAME;
                    }
                    dtZtElement.Rows.Add(drZtElement);
                    mOraYszxAccountConvertDAO.SaveZtCvElement(ztcode, nodekey, dtZtElement);

                    //2 设置辅助项对应关系
                    DataTable dtItemRela = mOraYszxAccountConvertDAO.GetZtCvItemList(ztcode, nodekey);
                    // As above, only the schema is kept; the relation rows are rebuilt from every
                    // grid row, with column 6 as NEWITEMID, column 4 as NEWITEMCODE and column 5
                    // as NEWITEMNAME.
                    dtItemRela.Rows.Clear();
                    for (int k = 0; k < this.fpfmelement.ActiveSheet.RowCount; k++)
                    {
                        DataRow dr = dtItemRela.NewRow();
                        dr["ACCTID"] = 0;
                        dr["ZTCODE"] = this.fpfmelement.ActiveSheet.Cells[k, 0].Text;
                        dr["ASTCODE"] = this.fpfmelement.ActiveSheet.Cells[k, 1].Text;
                        dr["REFCODE"] = this.fpfmelement.ActiveSheet.Cells[k, 2].Text;
                        dr["REFNAME"] = this.fpfmelement.ActiveSheet.Cells[k, 3].Text;
                        dr["NEWITEMID"] = this.fpfmelement.ActiveSheet.Cells[k, 6].Text;
                        dr["NEWITEMCODE"] = this.fpfmelement.ActiveSheet.Cells[k, 4].Text;
                        dr["NEWITEMNAME"] = this.fpfmelement.ActiveSheet.Cells[k, 5].Text;
                        dtItemRela.Rows.Add(dr);
                    }

                    // For a skipped type the DAO receives null instead of the (already empty)
                    // relation table.
                    if (isPass)
                    {
                        mOraYszxAccountConvertDAO.SaveZtCvItemList(ztcode, nodekey, null);
                    }
                    else
                    {
                        mOraYszxAccountConvertDAO.SaveZtCvItemList(ztcode, nodekey, dtItemRela);
                    }
                    mOraYszxAccountConvertDAO.CommitTranction();
                    // The tab caption embeds the node text, so both markers change from 未设置 to 已设置
                    // only after a successful commit.
                    this.tabPage1.Text = this.tabPage1.Text.Replace("未设置", "已设置");
                    this.utYszxAstTree.ActiveNode.Text = this.utYszxAstTree.ActiveNode.Text.Replace("未设置", "已设置");

                    MessageBox.Show("保存成功！");
                }
                catch (Exception ex)
                {
                    // Any failure after the transaction has begun, including a null table from the
                    // DAO, is rolled back here before the message is shown.
                    mOraYszxAccountConvertDAO.RollbackTranction();
                    MessageBox.Show("保存失败 ！\r\n" + ex.Message);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Catches only failures outside the transaction block, such as reading the active
                // node or BeginTransaction itself failing.
                MessageBox.Show("保存失败 ！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Pre-fills the target columns for every grid row by matching each source item code
        /// against the chosen element's item codes, and replaces any earlier targets in the grid.
        /// </summary>
        private void comFmElement_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.comFmElement.SelectedItem != null)
                {
                    #region   重新查询，并给默认值
                    int elelevel = Convert.ToInt32(this.numUserLevel.Value);

                    LANDANEX.FM.BLL.SubjElement.IFMElementService FMElementService = LANDANEX.FM.BLL.FMBOFactory.GetFMElementService();
                    FMSysElementModel item = (FMSysElementModel)this.comFmElement.SelectedItem;
                    string sourceElementCode = item.SOURCEELEMENT;

                    IDCService iDCService = DCServiceFactory.GetDCService();
                    // The source element's definition decides how items are fetched: CodeType 1
                    // loads every item with all filters set to -1, and any other code type loads
                    // items only at the level currently shown in numUserLevel.
                    LANDANEX.DC.Model.Element.DicElement oriElement = iDCService.GetSingleElement(sourceElementCode);

                    List<ElementItem> comSourceElement = new List<ElementItem>();
                    //如果是编码式的显示所有数据
                    if (oriElement.CodeType == 1)
                    {
                        comSourceElement = FMElementService.GetElementItemsByCode(sourceElementCode, -1, -1, -1);
                    }
                    else
                    {
                        comSourceElement = FMElementService.GetElementItemsByLevel(sourceElementCode, elelevel, -1, -1);
                    }
                    // Dictionary.Add throws on a duplicate ElementItemCode; the catch then shows
                    // the message and leaves the grid unchanged.
                    Dictionary<string, ElementItem> comSourceElementDict = new Dictionary<string, ElementItem>();
                    for (int i = 0; i < comSourceElement.Count; i++)
                    {
                        comSourceElementDict.Add(comSourceElement[i].ElementItemCode, comSourceElement[i]);
                    }

                    for (int j = 0; j < this.fpfmelement.ActiveSheet.RowCount; j++)
                    {
                        string oriZtCode = this.fpfmelement.ActiveSheet.Cells[j, 1].Text;
                        string oriItemCode = this.fpfmelement.ActiveSheet.Cells[j, 2].Text;
                        string oriItemName = this.fpfmelement.ActiveSheet.Cells[j, 3].Text;

                        // Example: a row whose source code in column 2 is "001" gets the target
                        // item with code "001" in columns 4–6, and a row with no such code gets
                        // blank code and name and ID "0".
                        if (comSourceElementDict.ContainsKey(oriItemCode))
                        {
                            ElementItem tempItem = comSourceElementDict[oriItemCode];
                            this.fpfmelement.ActiveSheet.Cells[j, 4].Text = tempItem.ElementItemCode;
                            this.fpfmelement.ActiveSheet.Cells[j, 5].Text = tempItem.ElemnetItemName;
                            this.fpfmelement.ActiveSheet.Cells[j, 6].Text = tempItem.ElementItemID.ToString();
                        }
                        else
                        {
                            this.fpfmelement.ActiveSheet.Cells[j, 4].Text = "";
                            this.fpfmelement.ActiveSheet.Cells[j, 5].Text = "";
                            this.fpfmelement.ActiveSheet.Cells[j, 6].Text = "0";
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checking the box clears the grid, blanks and disables the combo, and returns. Unchecking
        /// it re-enables the combo and reloads the selected type's saved element, level and items.
        /// </summary>
        private void chkIsPass_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkIsPass.Checked)
            {
                this.fpfmelement.ActiveSheet.RowCount = 0;
                this.comFmElement.Text = "";
                this.comFmElement.Enabled = false;
                return;
            }
            else
            {
                this.comFmElement.Enabled = true;
            }


            // ActiveNode can be null, or the root, and in those cases nothing is reloaded after
            // re-enabling the combo.
            if (this.utYszxAstTree.ActiveNode != null)
            {
                string nodekey = this.utYszxAstTree.ActiveNode.Key;
                if (nodekey == "parent000")
                {
                    return;
                }

                DataTable dtAstSetElementinfo = mOraYszxAccountConvertDAO.GetZtCvElement(ztcode, nodekey);
                if (dtAstSetElementinfo != null && dtAstSetElementinfo.Rows.Count > 0)
                {
                    // Selecting the saved element raises comFmElement_SelectedIndexChanged before
                    // the level is restored on the line after the loop, but the grid is still
                    // empty from checking, so no rows are filled by it.
                    for (int i = 0; i < this.comFmElement.Items.Count; i++)
                    {
                        FMSysElementModel element = (FMSysElementModel)this.comFmElement.Items[i];
                        if (element.ELTFIELDCODE == dtAstSetElementinfo.Rows[0]["REFFIELDCODE"].ToString())
                        {
                            this.comFmElement.SelectedIndex = i;
                            this.comFmElement.Text = element.ToString();
                            break;
                        }
                    }
                    this.numUserLevel.Value = Convert.ToInt32(dtAstSetElementinfo.Rows[0]["ELTLEVEL"].ToString());
                }


                // Same fill as in utYszxAstTree_AfterSelect: columns 0–3 come from the source
                // items and columns 4–6 from any saved mapping, with one query per row.
                DataTable dtAllAstItem = mOraYszxAccountConvertDAO.GetAllZtAstItemList(ZtCode, nodekey); //查询财政辅助项列表
                if (dtAllAstItem != null && dtAllAstItem.Rows.Count > 0 && !this.chkIsPass.Checked)
                {
                    this.fpfmelement.ActiveSheet.RowCount = dtAllAstItem.Rows.Count;
                    for (int j = 0; j < dtAllAstItem.Rows.Count; j++)
                    {
                        this.fpfmelement.ActiveSheet.Cells[j, 0].Text = dtAllAstItem.Rows[j]["ZTCODE"].ToString();
                        this.fpfmelement.ActiveSheet.Cells[j, 1].Text = dtAllAstItem.Rows[j]["ASTCODE"].ToString();
                        this.fpfmelement.ActiveSheet.Cells[j, 2].Text = dtAllAstItem.Rows[j]["REFCODE"].ToString();
                        this.fpfmelement.ActiveSheet.Cells[j, 3].Text = dtAllAstItem.Rows[j]["REFNAME"].ToString();


                        DataTable dtZtAstItemCv = mOraYszxAccountConvertDAO.GetZtCvItemList(ztcode,
                                                                                            nodekey,
                                                                                            dtAllAstItem.Rows[j]["REFCODE"].ToString()); //查询财政辅助项对应情况
                        if (dtZtAstItemCv != null && dtZtAstItemCv.Rows.Count > 0)
                        {
                            this.fpfmelement.ActiveSheet.Cells[j, 6].Text = dtZtAstItemCv.Rows[0]["NEWITEMID"].ToString();
                            this.fpfmelement.ActiveSheet.Cells[j, 4].Text = dtZtAstItemCv.Rows[0]["NEWITEMCODE"].ToString();
                            this.fpfmelement.ActiveSheet.Cells[j, 5].Text = dtZtAstItemCv.Rows[0]["NEWITEMNAME"].ToString();
                        }
                   }
               }
            }
        }
    }
}

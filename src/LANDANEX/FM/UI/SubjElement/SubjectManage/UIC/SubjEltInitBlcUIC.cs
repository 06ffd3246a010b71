/*
 * Drives a form for entering a subject's opening balances broken down by its auxiliary accounting
 * elements. A tree holds a root node, one child per element and, under each element, the values
 * chosen for it. A spreadsheet gets one row per combination of those values, with element columns
 * followed by a direction column and a balance column. On load the header and tree are built, and
 * if balances are already stored, the value nodes, rows and amounts are rebuilt from them. Toolbar
 * commands pick values, rebuild the grid, reset stored data and save every row through the balance
 * service. Row positions and node keys must stay in step, because stored balances are placed by
 * computing a row index from each value node's position.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.Model.CAUser;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.BLL;
using LANDANEX.Framework.ApplicationContext;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using FarPoint.Win.Spread;
using LANDANEX.DC;
using LANDANEX.DC.Model.Table;
using System.Data;
using LANDANEX.FM.UI.Credense.Credense.Forms;


namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    internal class SubjEltInitBlcUIC:FMSubjBaseUIC
    {
        #region 变量成员
        /// <summary>
        /// Form whose tree, grid, text boxes and toolbar this controller reads and updates.
        /// </summary>
        private FMSubjEltInitBlcForm mFMSubjEltInitBlcForm;
        //允许编辑的字段列表
        private List<DicTableColumn> columnlist; 
        //诸多服务对象
        private IFMSubjeltInitBlcService mFMSubjeltInitBlcService;
        #endregion

        #region 属性成员
        /// <summary>
        /// 获取或设置编辑窗体
        /// </summary>
        public FMSubjEltInitBlcForm FMSubjEltInitBlcForm
        {
            get { return mFMSubjEltInitBlcForm; }
            set { mFMSubjEltInitBlcForm = value; }
        }
        /// <summary>
        /// 获取或设置核算要素期初余额Service
        /// </summary>
        internal IFMSubjeltInitBlcService FMSubjeltInitBlcService
        {
            get { return mFMSubjeltInitBlcService; }
            set { mFMSubjeltInitBlcService = value; }
        }
        /// <summary>
        /// 允许编辑的字段列表
        /// </summary>
        public List<DicTableColumn> ColumnList
        {
            get { return columnlist; }
            set { columnlist = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fmsubjeltinitblcform"></param>
        public SubjEltInitBlcUIC(FMSubjEltInitBlcForm fmsubjeltinitblcform):base(fmsubjeltinitblcform)
        {
            try
            {
                mFMSubjEltInitBlcForm = fmsubjeltinitblcform;
                // SubjectID is taken from the form before any handler can run, since every load,
                // save and reset uses it.
                SubjectID = mFMSubjEltInitBlcForm.SubjID;
                mFMSubjeltInitBlcService = FMBOFactory.GetFMSubjeltInitBlcService();
                // Only handlers are wired here; the tree and grid are built later in OnFormLoad.
                FMSubjEltInitBlcForm.fps.CellDoubleClick += new CellClickEventHandler(fps_CellDoubleClick);
                FMSubjEltInitBlcForm.utSubject.AfterSelect += new AfterNodeSelectEventHandler(utSubject_AfterSelect);
                FMSubjEltInitBlcForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(ultraToolbarsManager1_ToolClick);
                FMSubjEltInitBlcForm.utSubject.DoubleClick += new EventHandler(utSubject_DoubleClick);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion 构造函数

        #region 界面及菜单事件响应函数

        /// <summary>
        /// 双击时出现异常！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void fps_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                //只有方向列，且行数必须大于0
                if (e.Column == (mFMSubjEltInitBlcForm.fps.ActiveSheet.ColumnCount - 2) && e.Column != -1 && mFMSubjEltInitBlcForm.fps.ActiveSheet.RowCount > 0)
                {
                    // ColumnCount - 2 is the direction column built by InitFpTableHead.
                    // Double-clicking turns debit 借 into credit 贷, and any other value becomes 借,
                    // so the cell flips between the two.
                    if (mFMSubjEltInitBlcForm.fps.ActiveSheet.Cells[e.Row, e.Column].Value.ToString() == "借")
                    {
                        mFMSubjEltInitBlcForm.fps.ActiveSheet.Cells[e.Row, e.Column].Value = "贷";
                    }
                    else
                    {
                        mFMSubjEltInitBlcForm.fps.ActiveSheet.Cells[e.Row, e.Column].Value = "借";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMSubjEltInitBlcForm, ex, "双击时出现异常！");
            }
        }

        /// <summary>
        /// 选择节点时出现异常！
        /// </summary>
        void utSubject_AfterSelect(object sender, SelectEventArgs e)
        {
            try
            {
                // Events with no new selection are ignored so that ActiveNode is not read.
                if (e.NewSelections == null || e.NewSelections.Count == 0)
                {
                    return;
                }

                // Level 1 nodes are the element nodes under the root, and only they can be edited,
                // matching the check in SelectSubjeltElemnet. The root (level 0) and value nodes
                // (level 2) disable Edit.
                if (FMSubjEltInitBlcForm.utSubject.ActiveNode.Level == 1)
                {
                    FMSubjEltInitBlcForm.tsbEdit.Enabled = true;
                }
                else
                {
                    FMSubjEltInitBlcForm.tsbEdit.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMSubjEltInitBlcForm, ex, "选择节点时出现异常！");
            }
        }

        /// <summary>
        /// 单击菜单时出现异常！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Leaves cell edit mode before any command runs, so a command works on the sheet's
                // cell values.
                mFMSubjEltInitBlcForm.fps.EditMode = false;
                // Commands are matched on the button's display text, so changing a toolbar caption
                // makes its click fall to the default case and do nothing.
                switch (e.ClickedItem.Text)
                {
                    case "编辑":
                        SelectSubjeltElemnet();
                        break;
                    case "配置":
                        DeployAndInitSubjeltBlcInfo();
                        break;
                    case "重设":
                        ReSetSubjeltBlcInfo();
                        break;
                    case "保存":
                        SaveSubjectBlcInfo();
                        break;
                    case "关闭":
                        mFMSubjEltInitBlcForm.Close();
                        break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMSubjEltInitBlcForm, ex, "单击菜单时出现异常！");
            }
        }

        /// <summary>
        /// 重新设置时出现异常！
        /// </summary>
        private void ReSetSubjeltBlcInfo()
        {
            try
            {
                //如果取消就不作保存工作
                if (ShowQuestionMsg("您确实要重新设置要素信息项吗？") != DialogResult.OK)
                {
                    return;
                }
                string errorMessage = "";
                // The service is called with a null list for this subject. On failure its message
                // is shown and the tree and grid are left as they were.
                if (! FMSubjeltInitBlcService.CreateFMSubjeltInitBlc(SubjectID, null, ref errorMessage))
                {
                    ShowExclamationMsg(errorMessage);
                    return;
                }

                int i;
                // Only value nodes are removed; element nodes stay so the user can pick values
                // again.
                for (i = 0; i < mFMSubjEltInitBlcForm.utSubject.Nodes[0].Nodes.Count; i++)
                {
                    mFMSubjEltInitBlcForm.utSubject.Nodes[0].Nodes[i].Nodes.Clear();
                }

                // With no rows the grid is empty, and Save stays disabled until Configure rebuilds
                // the grid.
                mFMSubjEltInitBlcForm.fps.ActiveSheet.RowCount = 0;
                mFMSubjEltInitBlcForm.txtInitValue2.Text = "";
                FMSubjEltInitBlcForm.tsbSave.Enabled = false;

                //增加操作日志
                FMSubjectBlcModel fmsubjectblcmodel = FMSubjectBlcService.FindFMSubjectBlc(SubjectID);
                CAUserModel caUserModel = new CAUserModel();
                caUserModel.UserID = BusinessParameters.UserID;
                caUserModel.Code = BusinessParameters.UserCode;
                caUserModel.Name = BusinessParameters.UserName;
                // The log gets the account, menu, current user and the subject balance model read
                // after the reset.
                FMOperateLogService.SaveOperateInfo(AcctID, mFMSubjEltInitBlcForm.MenuID, caUserModel, fmsubjectblcmodel);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMSubjEltInitBlcForm, ex, "重新设置时出现异常！");
            }
        }

        /// <summary>
        /// 配置要素期初余额信息时出现异常！
        /// </summary>
        private void DeployAndInitSubjeltBlcInfo()
        {
            try
            {
                UltraTreeNode subjeltNode = mFMSubjEltInitBlcForm.utSubject.Nodes[0];

                // These checks show a prompt for the same cases in which DeploySubjectBlc would
                // throw.
                if (subjeltNode.Nodes.Count == 0)
                {
                    ShowExclamationMsg("没有辅助核算项，无法进行配置！");
                    return;
                }

                for (int i = 0; i < subjeltNode.Nodes.Count; i++)
                {
                    if (subjeltNode.Nodes[i].Nodes.Count == 0)
                    {
                        ShowExclamationMsg("每条辅助核算项下都要有一条信息项！");
                        return;
                    }
                }

                // The grid must be rebuilt before InitSubjeltBlcInfo, which places stored amounts
                // by row index into the rows just created.
                this.DeploySubjectBlc();
                InitSubjeltBlcInfo();
                FMSubjEltInitBlcForm.tsbSave.Enabled = true;
                
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMSubjEltInitBlcForm, ex, " 配置要素期初余额信息时出现异常！");
            }
        }

        /// <summary>
        /// 窗体加载出现异常！
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // InitSubjectInfo must run first, because it creates the root node that
                // InitFpTableHead and every later step read through Nodes[0].
                InitSubjectInfo();
                InitFpTableHead();
                FMSubjEltInitBlcForm.tsbEdit.Enabled = false;
                FMSubjEltInitBlcForm.tsbSave.Enabled = false;

                //如果要素期初已经配置过，则把核算项的值赋值到树控件上
                if (FMSubjeltInitBlcService.FindFmSubjeltBblCount(SubjectID) > 0)
                {
                    // Value nodes are rebuilt from stored records first, since DeploySubjectBlc
                    // takes its rows from them and SetSubjeltBlcValue finds rows by their keys and
                    // positions.
                    InitSubjeltValueList();
                    DeploySubjectBlc();
                    InitSubjeltBlcInfo();
                    FMSubjEltInitBlcForm.tsbSave.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMSubjEltInitBlcForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// 给树初始化核算项的值
        /// </summary>
        private void InitSubjeltValueList()
        {
            try
            {
                UltraTreeNode subjeltNode = mFMSubjEltInitBlcForm.utSubject.Nodes[0];
                string fieldCode = "";
                //遍历树节点的值
                for (int i = 0; i < subjeltNode.Nodes.Count; i++)
                {
                    // Existing values are cleared so that repeated loads do not add duplicate
                    // nodes.
                    subjeltNode.Nodes[i].Nodes.Clear();
                    FMSubjeltModel subjelt = (FMSubjeltModel)subjeltNode.Nodes[i].Tag;
                    FMElementModel element = FMElementService.FindFMElement(subjelt.ACCTELTID);
                    //获取信息项字段名称
                    fieldCode = element.REFFIELDCODE;

                    // Values stored for this element's field of the subject. When none come back,
                    // the element is left without value nodes.
                    List<ElementItem> elementitemlist = FMSubjeltInitBlcService.FindAllFMSubjeltValueList(SubjectID, fieldCode);
                    if (elementitemlist != null && elementitemlist.Count > 0)
                    {

                        //遍历核算项对应的值
                        for (int k = 0; k < elementitemlist.Count; k++)
                        {
                            ElementItem item = elementitemlist[k];

                            UltraTreeNode itemnode;
                            // Value node keys follow the pattern "elementKey_x". Here x is the
                            // item ID for FIELDELTTYPE 1 and the item name for every other type.
                            // SetSubjeltBlcValue and GetSubjeltBlcModel
                            // depend on the same choice per type.
                            if (element.ACCTELTCODE != null && element.ACCTELTCODE != "")
                            {
                                // For coded type-1 elements the stored code is converted to an
                                // integer and used to fetch the item. Convert.ToInt32 throws on
                                // non-numeric text, and that exception reaches the caller.
                                if (element.FIELDELTTYPE == 1 && element.REFFIELDCODE != "BDGYEAR")    
                                {
                                    item = FMPTElementService.GetSingleElementItemByEltCode(element.REFFIELDCODE, AcctID, Convert.ToInt32(item.ElementItemCode));
                                    itemnode = new UltraTreeNode(item.ToString());
                                    itemnode.Key = subjeltNode.Nodes[i].Key + "_" + item.ElementItemID;
                                    itemnode.Tag = item;
                                }
                                else if (element.FIELDELTTYPE == 3 || element.REFFIELDCODE == "BDGYEAR")
                                {
                                    // Otherwise the stored text is matched against item names;
                                    // GetSingleElementItemByName returns a blank item when nothing
                                    // matches.
                                    item = GetSingleElementItemByName(element.REFFIELDCODE, item.ElementItemCode);
                                    itemnode = new UltraTreeNode(item.ToString());
                                    itemnode.Key = subjeltNode.Nodes[i].Key + "_" + item.ElemnetItemName;
                                    itemnode.Tag = item;
                                }
                                else
                                {
                                    item = GetSingleElementItemByName(element.REFFIELDCODE, item.ElementItemCode);
                                    itemnode = new UltraTreeNode(item.ToString());
                                    itemnode.Key = subjeltNode.Nodes[i].Key + "_" + item.ElemnetItemName;
                                    itemnode.Tag = item;
                                }
                            }
                            else
                            {
                                // Free-text elements (no ACCTELTCODE) use the stored string as
                                // node text and key suffix, the same key form SelectSubjeltElemnet
                                // builds for typed entries.
                                itemnode = new UltraTreeNode(item.ElementItemCode);
                                itemnode.Key = subjeltNode.Nodes[i].Key + "_" + item.ElementItemCode;
                                itemnode.Tag = item;
                            }
         
                            // Value nodes are appended in the order the service returns them, and
                            // that order becomes the row order in the grid.
                            subjeltNode.Nodes[i].Nodes.Add(itemnode);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过要素字段模块和名称寻找核算要素值
        /// </summary>
        private ElementItem GetSingleElementItemByName(string fieldcode, string itemname)
        {
            // Fetches all items of the field for the current account and returns the first whose
            // name equals itemname. When nothing matches, a new blank ElementItem is returned
            // instead of null.
            List<ElementItem> itemlist = FMPTElementService.GetElementItemsByFieldCode(fieldcode, AcctID);
            for (int i = 0; i < itemlist.Count; i++)
            {
                if (itemlist[i].ElemnetItemName == itemname)
                {
                    return itemlist[i];
                }
            }
            return new ElementItem();
        }

        /// <summary>
        /// 将科目余额信息中的数据赋给核算项,信息项的值
        /// </summary>
        private void InitSubjeltBlcInfo()
        {
            try
            {
                //如果要素期初数据不存在，则直接返回
                if (FMSubjeltInitBlcService.FindFmSubjeltBblCount(SubjectID) == 0)
                {
                    return;
                }
                // Each stored record is placed on its own; SetSubjeltBlcValue skips records whose
                // values match no value node or whose row falls outside the grid.
                List<FMSubjeltInitBlcModel> lists = mFMSubjeltInitBlcService.FindAllFMSubjeltInitBlc(SubjectID);
                for (int k = 0; k < lists.Count; k++)
                {
                    FMSubjeltInitBlcModel model = lists[k];
                    this.SetSubjeltBlcValue(model);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过期初模型改变核算项的值和信息项的值
        /// </summary>
        /// <param name="m"></param>
        private void SetSubjeltBlcValue(FMSubjeltInitBlcModel m)
        {
            try
            {
                string fieldCode;
                Type t = null;
                System.Reflection.PropertyInfo p = null;
                UltraTree ultraOption = mFMSubjEltInitBlcForm.utSubject;
                // Nothing is placed when the model is null or the tree has no root or no element
                // nodes.
                if (m == null || ultraOption.Nodes.Count == 0 || ultraOption.Nodes[0].Nodes.Count == 0)
                {
                    return;
                }
                //获取顶节点
                UltraTreeNode rootnode = ultraOption.Nodes[0];
                //获取窗口中行数
                int multipier = mFMSubjEltInitBlcForm.fps.ActiveSheet.RowCount;

                //定义最终行数
                int row = -1;
                //        t 定义要获取的类
                //       p 定义要获取的型
                //    k 获取要素模块的索引 0，1，2
                for (int k = 0; k < rootnode.Nodes.Count; k++)
                {
                    // The row index works like a mixed-radix number. multipier starts at the row
                    // count and is divided by each element's value count, giving the rows one
                    // value of that element spans; the value's position times that span is added.
                    // Example: 6 rows, A with 2 values, B with 3. At A, multipier is 3 and A's
                    // second value adds 1*3. At B, multipier is 1 and B's third value adds 2,
                    // giving row 5.
                    multipier = multipier / (rootnode.Nodes[k].Nodes.Count);  //multipier为每个信息项所占的行数
                    if (rootnode.Nodes[k].Nodes.Count == 0)
                    {
                        return;
                    }
                    FMSubjeltModel eltmodel = (FMSubjeltModel)rootnode.Nodes[k].Tag;
                    FMElementModel elementmodel = FMElementService.FindFMElement(eltmodel.ACCTELTID);
                    fieldCode = elementmodel.REFFIELDCODE;
                    //获取移动模块类Module 可以动态获取类，不需要知道类名
                    t = m.GetType();
                    //根据类的类型可以动态获取的该类型下的所有属性，
                    p = t.GetProperty(fieldCode);
                    // The balance model property named after the element's field holds that
                    // element's value. An element without such a property adds nothing to the row.
                    if (p != null)
                    {
                        //获取类型模块实例下的该属性的值
                        string strvalue = p.GetValue(m, null).ToString();
                        // The key is built the same way as the value node keys in
                        // InitSubjeltValueList and SelectSubjeltElemnet. A stored value with no
                        // matching node stops placement of the whole record.
                        if (rootnode.Nodes[k].Nodes.Exists(rootnode.Nodes[k].Key + "_" + strvalue))
                        {
                            int nowindex = rootnode.Nodes[k].Nodes[rootnode.Nodes[k].Key + "_" + strvalue].Index;
                            // At k = 0 row still holds -1, so it is assigned rather than added to.
                            if (k == 0)
                            {
                                row = nowindex * multipier;
                            }
                            else
                            {
                                row = row + nowindex * multipier;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                // The amount goes to the last column and the direction to the one before it,
                // matching the column order from InitFpTableHead.
                if (row != -1 && row < mFMSubjEltInitBlcForm.fps.ActiveSheet.RowCount)
                {
                    mFMSubjEltInitBlcForm.fps.ActiveSheet.Cells[row, mFMSubjEltInitBlcForm.fps.ActiveSheet.ColumnCount - 1].Value = m.BLCVALUE.ToString();
                    mFMSubjEltInitBlcForm.fps.ActiveSheet.Cells[row, mFMSubjEltInitBlcForm.fps.ActiveSheet.ColumnCount - 2].Value = m.BLCDC;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion 界面及菜单事件响应函数

        #region 其他方法

        /// <summary>
        /// 双击树节点时编辑
        /// </summary>
        void utSubject_DoubleClick(object sender, EventArgs e)
        {
            SelectSubjeltElemnet();
        }

        /// <summary>
        /// 选择核算项的信息项
        /// </summary>
        private void SelectSubjeltElemnet()
        {
            try
            {
                // Only element nodes (level 1) open an editor; root and value nodes are ignored.
                if (mFMSubjEltInitBlcForm.utSubject.ActiveNode.Level != 1)
                {
                    return;
                }
                FMSubjeltModel fmsubjeltmodel = (FMSubjeltModel)mFMSubjEltInitBlcForm.utSubject.ActiveNode.Tag;
                //如果是核算项编辑窗体
                if (fmsubjeltmodel.ACCTELTCODE != null && fmsubjeltmodel.ACCTELTCODE != "")
                {
                    // Coded elements open the selection dialog modally, passing it the element
                    // model and the active tree node.
                    FMSubjEltSelectForm subjeltSelectForm = new FMSubjEltSelectForm();
                    subjeltSelectForm.FmEltm = fmsubjeltmodel;
                    subjeltSelectForm.EleTn = mFMSubjEltInitBlcForm.utSubject.ActiveNode;
                    subjeltSelectForm.Para4 = "LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.SubjEltSelectUIC";
                    subjeltSelectForm.ShowDialog(mFMSubjEltInitBlcForm);
                }
                else
                {
                    // Free-text elements prompt for a string, which becomes both the code and the
                    // name of a new value item.
                    FMCredTextEditForm fmcredTextEditForm = new FMCredTextEditForm();
                    fmcredTextEditForm.FieldName = fmsubjeltmodel.ACCTELTNAME;
                    if (fmcredTextEditForm.ShowDialog() == DialogResult.OK)
                    {
                        string sname = fmcredTextEditForm.StrValue;

                        //设置信息项 
                        ElementItem item = new ElementItem();
                        item.ElementItemCode = sname;
                        item.ElemnetItemName = sname;
                        //每个核算要素下都要维护，核算要素名称，核算要素码
                        UltraTreeNode itemnode = new UltraTreeNode(sname);
                        itemnode.Key = fmsubjeltmodel.REFFIELDCODE + "_" + item.ElemnetItemName.ToString();
                        itemnode.Tag = item;
                        // A value whose key already exists is not added again, so entering
                        // existing text leaves the tree unchanged.
                        if (!mFMSubjEltInitBlcForm.utSubject.ActiveNode.Nodes.Exists(itemnode.Key))
                        {
                            mFMSubjEltInitBlcForm.utSubject.ActiveNode.Nodes.Add(itemnode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMSubjEltInitBlcForm, ex, "加载编辑窗口时出现异常！");
            }
        }

        /// <summary>
        /// 初始化科目信息
        /// </summary>
        private void InitSubjectInfo()
        {
            try
            {
                //科目期初合计值及方向赋值
                FMSubjectBlcModel fmsubjectblcmodel = FMSubjectBlcService.FindFMSubjectBlc(SubjectID);
                // Header fields show the subject's code, name, opening direction and opening
                // value.
                mFMSubjEltInitBlcForm.txtSubjCode.Text = fmsubjectblcmodel.SUBJCODE;
                mFMSubjEltInitBlcForm.txtSubjName.Text = fmsubjectblcmodel.SUBJNAME;
                mFMSubjEltInitBlcForm.txtInitDC.Text = fmsubjectblcmodel.INITDC;
                mFMSubjEltInitBlcForm.txtInitValue.Text = Convert.ToString(fmsubjectblcmodel.INITVALUE);

                //给树控件赋值
                List<FMSubjeltModel> subjeltlist = FMSubjeltService.FindAllFMSubjelt(SubjectID);
                // Root node at index 0; every other method reaches the element nodes through
                // Nodes[0].
                UltraTreeNode subjelt = mFMSubjEltInitBlcForm.utSubject.Nodes.Add("辅助核算项设置");
                for (int i = 0; i < subjeltlist.Count; i++)
                {
                    // The element node key is the element's REFFIELDCODE, which value node keys
                    // use as their prefix. The text puts the position in brackets, e.g. "[0]"
                    // before the first element name.
                    subjelt.Nodes.Add(subjeltlist[i].REFFIELDCODE, "[" + i.ToString() + "]" + subjeltlist[i].ACCTELTNAME);
                    subjelt.Nodes[subjeltlist[i].REFFIELDCODE].Tag = subjeltlist[i];
                }
                subjelt.Expanded = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 通过树配置窗口的值
        /// </summary>
        private void DeploySubjectBlc()
        {
            try
            {
                SheetView sheetview = mFMSubjEltInitBlcForm.fps.ActiveSheet;
                // Existing rows are dropped; the grid is rebuilt entirely from the tree.
                sheetview.RowCount = 0;

                UltraTreeNode rootnode = mFMSubjEltInitBlcForm.utSubject.Nodes[0];

                // Any element without values makes the combination empty, so both checks throw
                // before rows are built.
                if (rootnode.Nodes.Count == 0)
                {
                    throw new Exception("缺少辅助核算项！");
                }
                for (int y = 0; y < rootnode.Nodes.Count; y++)
                {
                    if (rootnode.Nodes[y].Nodes.Count == 0)
                    {
                        throw new Exception("辅助核算项下没有信息项！");
                    }
                }

                for (int i = 0; i < rootnode.Nodes.Count; i++)
                {
                    UltraTreeNode node = rootnode.Nodes[i];
                    int num = sheetview.RowCount;
                    if (i == 0) //第一个辅助核算项，从第一行开始追加
                    {
                        // First element: one row per value, with its text and item in column 0 and
                        // the direction defaulting to the subject's opening direction.
                        sheetview.RowCount = node.Nodes.Count;
                        for (int k = 0; k < node.Nodes.Count; k++)
                        {
                            sheetview.Cells[k, 0].Value = node.Nodes[k].Text;
                            sheetview.Cells[k, 0].Tag = node.Nodes[k].Tag;
                            sheetview.Cells[k, sheetview.ColumnCount - 2].Value = mFMSubjEltInitBlcForm.txtInitDC.Text; //默认方向取科目期初方向
                        }
                    }
                    if (i > 0)//数据重复合并，非第一个辅助核算项
                    {
                        //依次复制表格的辅助核算项数据，间隔各插入辅助核算项名称
                        for (int j = 0; j < num; j++)
                        {
                            // Later elements: existing rows are handled from the bottom up, so
                            // rows inserted below one row never shift rows not yet handled. For
                            // row r = num - j - 1, count - 1 rows are inserted after r and column
                            // i gets one value per row. Example: rows a1, a2 and B with b1, b2, b3
                            // give a1b1, a1b2, a1b3, a2b1, a2b2, a2b3.
                            if (node.Nodes.Count > 1)
                            {
                                sheetview.AddRows((num - j), node.Nodes.Count - 1);
                            }

                            for (int k = 0; k < node.Nodes.Count; k++)
                            {
                                if (k > 0)
                                {
                                    // Copies row r across all columns to row r + k, carrying the
                                    // earlier element cells and the default direction.
                                    sheetview.CopyRange((num - j - 1), 0, (num - j + k - 1), 0, 1, sheetview.ColumnCount, true);
                                }
                                sheetview.Cells[num - j + k - 1, i].Value = node.Nodes[k].Text;
                                sheetview.Cells[num - j + k - 1, i].Tag = node.Nodes[k].Tag;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存要素期初余额信息！
        /// </summary>
        private void SaveSubjectBlcInfo()
        {
            try
            {
                // An unconfigured grid saves nothing and shows no message.
                if (mFMSubjEltInitBlcForm.fps.ActiveSheet.RowCount == 0)
                {
                    return;                   
                }
                List<FMSubjeltInitBlcModel> sbjInitBlcList = new List<FMSubjeltInitBlcModel>();
                //保存窗口的值
                for (int i = 0; i < mFMSubjEltInitBlcForm.fps.ActiveSheet.RowCount; i++)
                {
                    // One model per grid row, so every value combination is sent, including rows
                    // whose empty balance is saved as 0.
                    FMSubjeltInitBlcModel model = GetSubjeltBlcModel(mFMSubjEltInitBlcForm.fps.ActiveSheet, i);
                    sbjInitBlcList.Add(model);
                }
                string errorMessage = "";
                // On failure the service message is shown and the total display and log are
                // skipped.
                if (!FMSubjeltInitBlcService.CreateFMSubjeltInitBlc(SubjectID, sbjInitBlcList, ref errorMessage))
                {
                    ShowExclamationMsg(errorMessage);
                    return;
                }

                //在保存完成之后再给科目期初余额合计赋值算出科目期初余额的合计值
                FMSubjectBlcModel fmsubjectblcmodel = FMSubjectBlcService.FindFMSubjectBlc(SubjectID);
                // The reread subject total is shown as is when its stored direction still equals
                // the direction shown since load, and negated otherwise. Example: 100 stored as 借
                // while the form shows 贷 displays -100.
                if (fmsubjectblcmodel.INITDC == mFMSubjEltInitBlcForm.txtInitDC.Text)
                {
                    mFMSubjEltInitBlcForm.txtInitValue2.Text = Convert.ToString(fmsubjectblcmodel.INITVALUE);
                }
                else
                {
                    mFMSubjEltInitBlcForm.txtInitValue2.Text = Convert.ToString((-1)*fmsubjectblcmodel.INITVALUE);
                }

                //增加操作日志
                CAUserModel caUserModel = new CAUserModel();
                caUserModel.UserID = BusinessParameters.UserID;
                caUserModel.Code = BusinessParameters.UserCode;
                caUserModel.Name = BusinessParameters.UserName;
                FMOperateLogService.SaveOperateInfo(AcctID, mFMSubjEltInitBlcForm.MenuID, caUserModel, fmsubjectblcmodel);

                ShowInformationMsg("要素期初余额信息保存成功！");
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMSubjEltInitBlcForm, ex, "保存数据时出现异常！");
            }
        }

        /// <summary>
        /// 通过行获取面板期初模型
        /// </summary>
        /// <param name="sheetview"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private FMSubjeltInitBlcModel GetSubjeltBlcModel(SheetView sheetview, int row)
        {
            try
            {
                FMSubjeltInitBlcModel m = new FMSubjeltInitBlcModel();
                Type t = null;                //定义要获取的类，
                System.Reflection.PropertyInfo p = null;//定义要获取的型
                string fieldCode = "";
                // Columns before the last two are element columns, each with the FMElementModel
                // that InitFpTableHead put in its Tag.
                for (int i = 0; i < (sheetview.ColumnCount - 2); i++)
                {
                    object x = mFMSubjEltInitBlcForm.fps.ActiveSheet.Columns[i].Tag;
                    if (x != null && x.GetType().Equals(typeof(FMElementModel)))
                    {
                        FMElementModel elementmodel = (FMElementModel)x;

                        fieldCode = elementmodel.REFFIELDCODE;
                        //获取移动模块的类，
                        t = m.GetType();
                        //根据类的类型可以动态获取的该类的所有属性，
                        p = t.GetProperty(fieldCode);
                        // The element value is written by reflection into the model property named
                        // by REFFIELDCODE. A column without such a property, or a cell without an
                        // ElementItem tag, leaves that property unset.
                        if (p != null)
                        {
                            object k = sheetview.Cells[row, i].Tag;
                            if (k != null && k.GetType().Equals(typeof(ElementItem)))
                            {
                                ElementItem itemModel = (ElementItem)k;
                                // ID for coded type-1 elements except BDGYEAR, name otherwise.
                                // This mirrors the value node keys, so SetSubjeltBlcValue can find
                                // the row again after a reload.
                                if (elementmodel.FIELDELTTYPE == 1 && elementmodel.ACCTELTCODE != "" && elementmodel.REFFIELDCODE != "BDGYEAR")
                                {
                                    p.SetValue(m, itemModel.ElementItemID, null);
                                }
                                else
                                {
                                    p.SetValue(m, itemModel.ElemnetItemName, null);
                                }                             
                            }
                        }
                    }
                }

                // A null direction becomes an empty string and a null balance becomes 0. A
                // non-numeric balance makes Convert.ToDecimal throw, which the save handler
                // reports.
                if (sheetview.Cells[row, sheetview.ColumnCount - 2].Value == null)
                {
                    m.BLCDC = "";
                }
                else
                {
                    m.BLCDC = sheetview.Cells[row, sheetview.ColumnCount - 2].Value.ToString();
                }
                if (sheetview.Cells[row, sheetview.ColumnCount - 1].Value == null)
                {
                    m.BLCVALUE = 0;
                }
                else
                {
                    m.BLCVALUE = Convert.ToDecimal(sheetview.Cells[row, sheetview.ColumnCount - 1].Value);
                }
                // Every row gets the current subject.
                m.SUBJID = SubjectID;
                return m;
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 初始化清单的列头
        /// </summary>
        private void InitFpTableHead()
        {
            try
            {
                SheetView sheetview = mFMSubjEltInitBlcForm.fps.ActiveSheet;
                // Clears all columns and rows before rebuilding.
                sheetview.ColumnCount = 0;
                sheetview.RowCount = 0;

                // Every column is inserted at index 0, pushing earlier ones right. The balance
                // column goes in first so it ends last, then direction, then the elements.
                sheetview.Columns.Add(0, 1);
                sheetview.Columns[0].Width = 100;
                sheetview.Columns[0].Label = "期初余额";
                FarPoint.Win.Spread.CellType.NumberCellType numbercell = new FarPoint.Win.Spread.CellType.NumberCellType();
                // Balance cells accept values from -9999999999.99 to 9999999999.99.
                numbercell.MaximumValue = 9999999999.99; //小数要按照精度来
                numbercell.MinimumValue = -9999999999.99;
                sheetview.Columns[0].CellType = numbercell;

                sheetview.Columns.Add(0, 1);
                sheetview.Columns[0].Width = 100;
                sheetview.Columns[0].Label = "方向";
                // Direction is locked against typing and changes only through the double-click
                // toggle.
                sheetview.Columns[0].Locked = true;

                UltraTreeNode rootnode = mFMSubjEltInitBlcForm.utSubject.Nodes[0];


                for (int k = 0; k < rootnode.Nodes.Count; k++)
                {
                    // Elements are taken from last to first so that, with each inserted at index
                    // 0, the columns end in tree order. Example: for A, B, B goes in first, then A
                    // in front of it, giving A, B, direction, balance.
                    FMSubjeltModel eltmodel = (FMSubjeltModel)mFMSubjEltInitBlcForm.utSubject.Nodes[0].Nodes[rootnode.Nodes.Count - 1 - k].Tag;
                    sheetview.Columns.Add(0, 1);
                    sheetview.Columns[0].Locked = true;
                    sheetview.Columns[0].Width = 100;
                    sheetview.Columns[0].Label = eltmodel.ACCTELTNAME;
                    // GetSubjeltBlcModel reads this element model from the column Tag to map the
                    // column's cells to model properties.
                    mFMSubjEltInitBlcForm.fps.ActiveSheet.Columns[0].Tag = FMElementService.FindFMElement(eltmodel.ACCTELTID);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion 其他方法
    }
}

/*
 * Drives the subject maintenance form: a tree of subject-type root nodes with subjects nested
 * under them by code, a spread grid listing the selected node and its direct children, and toolbar
 * and context-menu commands that open the add, update, delete, migration and balance dialogs. The
 * tree is filled one level at a time. Loading adds the type roots and the level-1 subjects, and
 * each selection clears that node's descendants and reloads one level of children from
 * FMSubjectService before refilling the grid. Every tree node is also registered in dicTreeNode,
 * which is how children find their parent node and how grid rows find their tree node. Selections
 * made by a click, by a grid row, by a right-click or after a dialog saves all reach
 * ultraTree1_AfterSelect. Code lengths are checked against the per-level digit string read once in
 * the constructor.
 */
namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    using LANDANEX.DC;
    using LANDANEX.FM.BLL;
    using LANDANEX.FM.Model.SubjElement;
    using LANDANEX.FM.UI.BasicUIC;
    using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
    using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
    using Infragistics.Win.UltraWinTree;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Holds no subject data of its own beyond the level string and the node index; everything else
    /// is read from the form's controls and the BLL services on demand.
    /// </summary>
    internal class SubjectManageUIC : FMSubjBaseUIC
    {
        /// <summary>
        /// Per-level code length string for the account, one digit per level. GetSubjectLevel sums
        /// its leading digits, and a null value makes that method throw.
        /// </summary>
        private string SubjectLevel;
        /// <summary>
        /// Index of every tree node by key: subject nodes under their SUBJCODE, type roots under
        /// "TP" plus ElementItemID. Entries are removed by DeleteTn, and Refresh replaces the whole
        /// dictionary.
        /// </summary>
        private Dictionary<string, UltraTreeNode> dicTreeNode;
        private FMSubjectManageForm mSubjectManageForm;

        /// <summary>
        /// The level string is read once here, so a later change to the account's level definition
        /// is only seen by a new controller. Handlers are attached in the constructor, so creating
        /// a second controller on the same form would attach a second set of handlers.
        /// </summary>
        public SubjectManageUIC(FMSubjectManageForm subjectmanageform)
            : base(subjectmanageform)
        {
            try
            {
                this.mSubjectManageForm = subjectmanageform;
                this.SubjectLevel = SysInitInfoService.FindSubjectLevel(base.AcctID);
                this.dicTreeNode = new Dictionary<string, UltraTreeNode>();
                this.mSubjectManageForm.utSubject.AfterCollapse += new AfterNodeChangedEventHandler(this.utSubject_AfterCollapse);
                this.mSubjectManageForm.utSubject.AfterExpand += new AfterNodeChangedEventHandler(this.utSubject_AfterExpand);
                this.mSubjectManageForm.utSubject.BeforeExpand += new BeforeNodeChangedEventHandler(this.utSubject_BeforeExpand);
                this.mSubjectManageForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.ultraToolbarsManager1_ToolClick);
                this.mSubjectManageForm.fps.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fps_SelectionChanged);
                this.mSubjectManageForm.utSubject.AfterSelect += new AfterNodeSelectEventHandler(this.ultraTree1_AfterSelect);
                this.mSubjectManageForm.fps.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fps_CellDoubleClick);
                this.mSubjectManageForm.utSubject.DoubleClick += new EventHandler(this.utSubject_DoubleClick);
                this.mSubjectManageForm.utSubject.MouseDown += new MouseEventHandler(this.utSubject_MouseDown);
                this.mSubjectManageForm.contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the total code length expected at levelno by summing the first levelno digits of
        /// SubjectLevel. For example, with "4222", level 1 gives 4 and level 3 gives 4+2+2 = 8.
        /// Level 0 or a negative level sums nothing and returns 0. A level beyond the string's
        /// length throws, and a non-digit character makes Convert.ToInt32 throw.
        /// </summary>
        public int GetSubjectLevel(int levelno)
        {
            try
            {
                if (this.SubjectLevel == null)
                {
                    throw new Exception("得到该账套下的步长定义失败！");
                }
                if (levelno > this.SubjectLevel.Length)
                {
                    throw new Exception("级数超出系统定义的范围！");
                }
                int num = 0;
                for (int i = 0; i < levelno; i++)
                {
                    num += Convert.ToInt32(this.SubjectLevel.Substring(i, 1));
                }
                return num;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void utSubject_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Edits the tree's first selected node rather than reading the clicked row; row selection
        /// reaches the tree through fps_SelectionChanged.
        /// </summary>
        private void fps_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            this.UpdateSubject();
        }

        /// <summary>
        /// Swaps the node's folder icon. DisplayTnICO reads the node's Expanded state, so it has to
        /// run after the change, not before it.
        /// </summary>
        private void utSubject_AfterExpand(object sender, NodeEventArgs e)
        {
            try
            {
                // DisplayTnICO calls GetType on Tag, so untagged nodes are skipped.
                if ((e.TreeNode == null) || (e.TreeNode.Tag == null))
                {
                    return;
                }
                UltraTreeNode treeNode = e.TreeNode;
                this.DisplayTnICO(treeNode);
            }
            catch (Exception Exception)
            {
                MessageBoxEx.ShowEx(this.mSubjectManageForm, Exception, "展开节点时出现异常！");
            }
        }

        /// <summary>
        /// Same as after-expand; the icon now reflects Expanded being false.
        /// </summary>
        private void utSubject_AfterCollapse(object sender, NodeEventArgs e)
        {
            try
            {
                if ((e.TreeNode == null) || (e.TreeNode.Tag == null))
                {
                    return;
                }
                UltraTreeNode treeNode = e.TreeNode;
                this.DisplayTnICO(treeNode);
            }
            catch (Exception Exception)
            {
                MessageBoxEx.ShowEx(this.mSubjectManageForm, Exception, "合并节点时出现异常！");
            }
        }

        /// <summary>
        /// Dispatches on the button's display text, so renaming a toolbar item disconnects its
        /// command, and text that matches no case does nothing. The subject commands and Refresh
        /// catch their own errors, so this catch mainly covers ShowHelp and Close.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Text)
                {
                    case "增加":
                        this.AddSubject();
                        return;

                    case "修改":
                        this.UpdateSubject();
                        return;

                    case "删除":
                        this.DeleteSubject();
                        return;

                    case "迁移":
                        this.ReplaceSubject();
                        return;

                    case "余额":
                        this.UpdateFMBlc();
                        return;

                    case "刷新":
                        this.Refresh();
                        break;

                    case "帮助":
                        this.mSubjectManageForm.ShowHelp();
                        return;

                    case "关闭":
                        this.mSubjectManageForm.Close();
                        break;

                    default:
                        return;
                }
            }
            catch (Exception Exception)
            {
                MessageBoxEx.ShowEx(this.mSubjectManageForm, Exception, "单击菜单时出现异常！");
            }
        }

        /// <summary>
        /// Opens the migration dialog for a single leaf subject. The exact-type test excludes type
        /// roots, whose Tag is an ElementItem, and any subject whose ISLEAF is not 1.
        /// </summary>
        private void ReplaceSubject()
        {
            try
            {
                if (mSubjectManageForm.utSubject.SelectedNodes.Count == 0)
                {
                    ShowInformationMsg("请选择要进行业务数据迁移的科目节点！");
                    return;
                }
                // Only the first selected node is considered.
                object tag = mSubjectManageForm.utSubject.SelectedNodes[0].Tag;
                if ((tag != null) && tag.GetType().Equals(typeof(FMSubjectModel)) && (((FMSubjectModel)tag).ISLEAF == 1))
                {
                    FMSubjectReplaceForm frm = new FMSubjectReplaceForm()
                    {
                        acctid = base.AcctID,
                        curSUBJECTModel = (FMSubjectModel)this.mSubjectManageForm.utSubject.SelectedNodes[0].Tag,
                        Para4 = "LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.SubjectReplaceUIC"
                    };
                    frm.ShowDialog(mSubjectManageForm);
                }
                else
                {
                    ShowInformationMsg("只能选择一个末级的科目才能进行业务数据的迁移！");
                }
            }
            catch (Exception exception)
            {
                ShowErrorMsg("数据迁移时出现异常！", exception);
            }
        }

        /// <summary>
        /// Moves the tree selection to the subject of the grid's active row. The tree's AfterSelect
        /// then rebuilds the grid, so this handler detaches itself first and the finally block
        /// reattaches it. Any SelectionChanged raised during that rebuild is therefore not handled
        /// here, and the reattachment also happens when an error is shown.
        /// </summary>
        private void fps_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {
                try
                {
                    this.mSubjectManageForm.fps.SelectionChanged -= new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fps_SelectionChanged);
                    if ((this.mSubjectManageForm.fps.ActiveSheet.ActiveRow != null) && (this.mSubjectManageForm.utSubject.SelectedNodes.Count > 0))
                    {
                        FMSubjectModel tag = (FMSubjectModel)this.mSubjectManageForm.fps.ActiveSheet.ActiveRow.Tag;
                        // Returns the node registered under the row's own code. A code not present
                        // in dicTreeNode yields null, and the exception raised when Selected is
                        // set is shown by the catch below.
                        UltraTreeNode parentTn = this.GetParentTn(tag.SUBJCODE);
                        this.mSubjectManageForm.utSubject.SelectedNodes[0].Selected = false;
                        // Setting Selected raises AfterSelect, which reloads that node's children
                        // and the grid.
                        parentTn.Selected = true;
                        this.mSubjectManageForm.utSubject.Focus();
                    }
                }
                catch (Exception Exception)
                {
                    MessageBoxEx.ShowEx(this.mSubjectManageForm, Exception, "单击科目列表时出现异常！");
                }
            }
            finally
            {
                this.mSubjectManageForm.fps.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fps_SelectionChanged);
            }
        }

        /// <summary>
        /// Sets each child's icon before the children are shown; a child's icon depends on its own
        /// Tag and expanded state. A child with a null Tag makes DisplayTnICO throw, and the error
        /// is reported here.
        /// </summary>
        private void utSubject_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            try
            {
                if ((e.TreeNode != null) && (e.TreeNode.Nodes.Count > 0))
                {
                    for (int i = 0; i < e.TreeNode.Nodes.Count; i++)
                    {
                        DisplayTnICO(e.TreeNode.Nodes[i]);
                    }
                }
            }
            catch (Exception Exception)
            {
                MessageBoxEx.ShowEx(this.mSubjectManageForm, Exception, "展开科目列表时出现异常！");
            }
        }

        /// <summary>
        /// Every selection, including those set in code after loading, deleting, saving or picking
        /// a grid row, rebuilds the node's children from the services and then shows the node and
        /// its direct children in the grid. Only the first new selection is used, and an untagged
        /// node is ignored.
        /// </summary>
        private void ultraTree1_AfterSelect(object sender, SelectEventArgs e)
        {
            try
            {
                if ((e.NewSelections.Count > 0) && (e.NewSelections[0].Tag != null))
                {
                    UltraTreeNode tn = e.NewSelections[0];
                    // Must run before the grid fill, which reads the freshly loaded tn.Nodes.
                    this.InitTnChildNodes(tn);
                    this.DisplaySubjectTreeNodeToFp(this.mSubjectManageForm.fps.ActiveSheet, tn);
                    // Collapsing the whole tree folds every other branch; the node is then
                    // reselected, expanded and scrolled into view.
                    this.mSubjectManageForm.utSubject.CollapseAll();
                    tn.Selected = true;
                    tn.Expanded = true;
                    tn.BringIntoView(true);
                }
            }
            catch (Exception Exception)
            {
                MessageBoxEx.ShowEx(this.mSubjectManageForm, Exception, "选择科目时出现异常！");
            }
        }

        /// <summary>
        /// Initial load. dicTreeNode is still the empty dictionary created in the constructor, so
        /// no reset is needed here.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                this.LoadSubjectInfoList();
            }
            catch (Exception Exception)
            {
                MessageBoxEx.ShowEx(this.mSubjectManageForm, Exception, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// A right click selects the node under the pointer, so the context-menu commands, which
        /// act on SelectedNodes[0], target that node; the selection also triggers the AfterSelect
        /// reload. Clicking empty space leaves the selection unchanged.
        /// </summary>
        private void utSubject_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraTreeNode node = null;
                node = this.mSubjectManageForm.utSubject.GetNodeFromPoint(e.X, e.Y);
                if (node != null)
                {
                    node.Selected = true;
                }
            }
        }

        /// <summary>
        /// Same text-based dispatch as the toolbar, using the menu's own item texts. There is no
        /// catch here, because each command called handles its own errors.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == "增加科目")
            {
                this.AddSubject();
            }
            else if (e.ClickedItem.Text == "修改科目")
            {
                this.UpdateSubject();
            }
            else if (e.ClickedItem.Text == "删除科目")
            {
                this.DeleteSubject();
            }
            else if (e.ClickedItem.Text == "刷新")
            {
                this.Refresh();
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch: the ACCTSUBJTYPE element items become root nodes, and
        /// the account's level-1 subjects go under them. The tree is cleared but dicTreeNode is
        /// not, so the caller must supply an empty dictionary first; otherwise the Add calls throw
        /// on keys left from an earlier load. With no types, the tree stays empty even if subjects
        /// exist.
        /// </summary>
        private void LoadSubjectInfoList()
        {
            try
            {
                List<ElementItem> elementItemsByCode = FMElementService.GetElementItemsByCode("ACCTSUBJTYPE", -1, -1, this.AcctID);
                // Only level-1 subjects are loaded here; deeper levels come from InitTnChildNodes
                // when a node is selected.
                string whereValidityExpression = " where ACCTID=" + this.AcctID + " AND LEVELNO='1' ";
                List<FMSubjectModel> list2 = FMSubjectService.FindAllFMSubject(whereValidityExpression);
                this.mSubjectManageForm.utSubject.Nodes.Clear();
                if ((elementItemsByCode != null) && (elementItemsByCode.Count != 0))
                {
                    this.InitTreeSubjectType(this.mSubjectManageForm.utSubject, elementItemsByCode);
                    if ((list2 != null) && (list2.Count != 0))
                    {
                        this.InitTreeSubjectList(this.mSubjectManageForm.utSubject, list2);
                        if (this.mSubjectManageForm.utSubject.Nodes.Count > 0)
                        {
                            // Selecting the first root raises AfterSelect, which reloads that
                            // type's level-1 subjects through InitTnChildNodes and fills the grid.
                            // If no subject is returned, nothing is selected and the grid keeps
                            // its previous content.
                            this.mSubjectManageForm.utSubject.Nodes[0].Selected = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Called when the add or update dialog reports a save. It re-runs the selection handler
        /// with the current selection, so the selected node's children and the grid are reloaded
        /// and show the new or changed subject.
        /// </summary>
        private void SubjectAddUIC_SubjectAdded(SubjectAddedArgs e)
        {
            try
            {
                SelectEventArgs eg = new SelectEventArgs(this.mSubjectManageForm.utSubject.SelectedNodes);
                this.ultraTree1_AfterSelect(this.mSubjectManageForm, eg);
            }
            catch (Exception Exception)
            {
                ShowErrorMsg("刷新科目信息时出现异常！", Exception);
            }
        }

        /// <summary>
        /// Opens the add dialog with the selected node's Tag as the parent: a type root gives a
        /// level-1 subject, and a subject node gives a child. The reference and depth checks run
        /// only when the parent is a leaf subject; type roots and non-leaf subjects go straight to
        /// the dialog.
        /// </summary>
        private void AddSubject()
        {
            try
            {
                if (this.mSubjectManageForm.utSubject.SelectedNodes.Count == 0)
                {
                    ShowExclamationMsg("请选择要添加科目信息的节点！");
                }
                else
                {
                    object tag = this.mSubjectManageForm.utSubject.SelectedNodes[0].Tag;
                    if ((tag != null) && tag.GetType().Equals(typeof(FMSubjectModel)) && (((FMSubjectModel)tag).ISLEAF == 1))
                    {
                        string strPara = "";
                        FMSubjectModel parentSubj = (FMSubjectModel)tag;
                        // A false result stops the add, and strPara is placed in the message as
                        // the referrer.
                        bool flag = FMSubjectCheckService.CheckSubjRef(parentSubj.SUBJID, ref strPara);
                        if (!flag)
                        {
                            string msg = string.Format("提示：该科目[{0}]已被{1}引用，不能添加下级科目信息！", parentSubj.SUBJCODE, strPara);
                            ShowExclamationMsg(msg);
                            return;
                        }

                        // The number of defined levels bounds the depth. For example, with 4
                        // levels a parent at LEVELNO 4 gives 4 < 5, so no child can be added.
                        int lvCnt = FMBOFactory.GetFMSysInitInfoService().FindSubjectLevelList(this.AcctID).Count;
                        if (lvCnt < (parentSubj.LEVELNO + 1))
                        {
                            string msg = string.Format("提示：已经达到最大科目级次，不能添加下级科目信息！");
                            ShowExclamationMsg(msg);
                            return;
                        }
                    }

                    FMSubjectAddForm frm2 = new FMSubjectAddForm();
                    frm2.acctid = AcctID;
                    // Either an ElementItem or an FMSubjectModel, depending on the selected node.
                    frm2.parentobj = this.mSubjectManageForm.utSubject.SelectedNodes[0].Tag;
                    frm2.curSUBJECTModel = null;
                    frm2.Para4 = "LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.SubjectAddUIC";
                    // The save event is wired on this dialog instance, so each opened dialog
                    // refreshes the tree once it saves.
                    frm2.SubjectAddUIC.SubjectAdded += new SubjectAddedEventHandle(SubjectAddUIC_SubjectAdded);
                    frm2.ShowDialog(this.mSubjectManageForm);
                }
            }
            catch (Exception exception)
            {
                ShowErrorMsg("显示添加科目窗口时出现异常！", exception);
            }
        }

        /// <summary>
        /// Edits the selected subject in the same dialog class, in update mode: parentobj is null,
        /// curSUBJECTModel is set, and the update UIC's SubjectAdded event is wired to the same
        /// refresh. An empty selection or a level-0 node, which is a type root, returns with no
        /// message.
        /// </summary>
        private void UpdateSubject()
        {
            try
            {
                if ((this.mSubjectManageForm.utSubject.SelectedNodes.Count == 0) || (mSubjectManageForm.utSubject.SelectedNodes[0].Level == 0))
                {
                    return;
                }
                else
                {
                    FMSubjectAddForm frm = new FMSubjectAddForm();
                    frm.acctid = AcctID;
                    frm.parentobj = null;
                    // Non-root nodes are added only by InitTreeSubjectList, so their Tag is an
                    // FMSubjectModel.
                    frm.curSUBJECTModel = (FMSubjectModel)this.mSubjectManageForm.utSubject.SelectedNodes[0].Tag;
                    frm.Para4 = "LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.SubjectUpdateUIC";
                    frm.SubjectUpdateUIC.SubjectAdded += new SubjectAddedEventHandle(SubjectAddUIC_SubjectAdded);
                    frm.ShowDialog(this.mSubjectManageForm);
                }
            }
            catch (Exception exception)
            {
                ShowErrorMsg("显示添加账套窗口时出现异常！", exception);
            }
        }

        /// <summary>
        /// Opens FMInitValueForm for the selected subject's SUBJID behind the same guard as
        /// UpdateSubject. No tree refresh follows the dialog.
        /// </summary>
        private void UpdateFMBlc()
        {
            try
            {
                if ((this.mSubjectManageForm.utSubject.SelectedNodes.Count == 0) || (this.mSubjectManageForm.utSubject.SelectedNodes[0].Level == 0))
                {
                    return;
                }
                else
                {
                    FMInitValueForm frm = new FMInitValueForm()
                    {
                        AcctID = base.AcctID,
                        SubjectID = ((FMSubjectModel)((UltraTreeNode)this.mSubjectManageForm.utSubject.SelectedNodes[0]).Tag).SUBJID,
                        Para4 = "LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.InitValueFormUIC"
                    };
                    frm.ShowDialog(this.mSubjectManageForm);
                }
            }
            catch (Exception exception)
            {
                this.ShowErrorMsg("显示科目余额信息窗口时出现异常！", exception);
            }
        }

        /// <summary>
        /// Deletes the selected subject after three gates, checked in order: the subject and its
        /// descendants must not be referenced (CheckSubjRef), must hold no balance
        /// (ValidateFMSubjectHaveBlc), and the user must confirm. The second button is the default,
        /// and any answer other than Cancel goes ahead.
        /// </summary>
        private void DeleteSubject()
        {
            try
            {
                if ((this.mSubjectManageForm.utSubject.SelectedNodes.Count != 0) && (this.mSubjectManageForm.utSubject.SelectedNodes[0].Level != 0))
                {
                    FMSubjectModel tag = (FMSubjectModel)this.mSubjectManageForm.utSubject.SelectedNodes[0].Tag;
                    if (tag == null)
                    {
                        this.ShowExclamationMsg("无法取得科目信息！");
                    }
                    else
                    {
                        string strPara = "";
                        bool flag = FMSubjectCheckService.CheckSubjRef(tag.SUBJID, ref strPara);
                        if (!flag)
                        {
                            string msg = string.Format("提示：该科目或是下级科目已被{0}引用，不能删除科目[{1}]信息！", strPara, tag.SUBJCODE);
                            this.ShowExclamationMsg(msg);
                        }
                        else
                        {
                            if (!FMSubjectService.ValidateFMSubjectHaveBlc(tag.SUBJID, ref strPara))
                            {
                                string msg = string.Format("提示：该科目或是下级科目已有余额信息，不能删除科目[{0}]信息！", tag.SUBJCODE);
                                this.ShowExclamationMsg(msg);
                            }
                            else
                            {
                                string text2 = string.Format("确定要删除编码为[{0}]的科目吗？\r\n\r\n由于删除操作不可恢复，请谨慎使用该功能!", tag.SUBJCODE);
                                DialogResult result = this.ShowQuestionMsg(text2, MessageBoxDefaultButton.Button2);
                                if (result != DialogResult.Cancel)
                                {
                                    string strMsg = "";
                                    // On failure the service's strMsg is shown and the tree is
                                    // left untouched.
                                    if (!FMSubjectService.DeleteFMSubject(tag.SUBJID, ref strMsg))
                                    {
                                        this.ShowExclamationMsg(strMsg);
                                        return;
                                    }
                                    // Selecting the parent raises AfterSelect, which clears and
                                    // reloads the parent's children, so the deleted node and its
                                    // dicTreeNode entry disappear. For a level-1 subject the
                                    // parent is its type root.
                                    this.mSubjectManageForm.utSubject.SelectedNodes[0].Parent.Selected = true;
                                    this.ShowInformationMsg("科目删除成功！");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this.ShowErrorMsg("删除科目时出现异常！", exception);
            }
        }

        /// <summary>
        /// Replaces the node's children with one fresh level from the services. Descendants and
        /// their dicTreeNode entries are removed first so that re-added codes do not collide.
        /// Grandchildren are not loaded until a child is selected, and a null Tag throws at the
        /// GetType call.
        /// </summary>
        private void InitTnChildNodes(UltraTreeNode tn)
        {
            try
            {
                object Ttag = tn.Tag;
                this.DeleteChildTn(tn);
                List<FMSubjectModel> subjectList = new List<FMSubjectModel>();
                if (Ttag.GetType().Equals(typeof(FMSubjectModel)))
                {
                    FMSubjectModel subject = (FMSubjectModel)tn.Tag;
                    // The subject is re-read by SUBJID, and the node's Tag and text are replaced,
                    // so edits saved elsewhere appear on the node itself.
                    subject = FMSubjectService.FindFMSubject(subject.SUBJID);
                    if (tn.Text != subject.ToString())
                    {
                        tn.Text = subject.ToString();
                    }
                    tn.Tag = subject;
                    subjectList = FMSubjectService.FindChildFMSubject(subject.SUBJID);
                }
                else
                {
                    // For a type root, the level-1 subjects whose SUBJTYPEID matches the type's
                    // ElementItemID are queried.
                    ElementItem arg = (ElementItem)Ttag;
                    int acctids = this.AcctID;
                    string whereValidityExpression = " where ACCTID=" + acctids + " AND SUBJTYPEID=" + arg.ElementItemID + "  AND LEVELNO=1 ";
                    subjectList = FMSubjectService.FindAllFMSubject(whereValidityExpression);
                }
                // Children attach by dictionary lookup: level-1 subjects go under "TP" plus
                // SUBJTYPEID, and deeper ones go under the node keyed by their SUPERITEMCODE,
                // which must equal tn's code.
                this.InitTreeSubjectList(mSubjectManageForm.utSubject, subjectList);
                this.DisplayTnICO(tn);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists the node's own subject first (a type root contributes none), followed by its
        /// direct children; untagged or non-subject children are skipped. A null node leaves the
        /// list empty and the grid at zero rows.
        /// </summary>
        private void DisplaySubjectTreeNodeToFp(FarPoint.Win.Spread.SheetView sheetview, UltraTreeNode tn)
        {
            try
            {
                List<FMSubjectModel> subjectlist = new List<FMSubjectModel>();
                if (tn != null)
                {
                    object tTag = tn.Tag;
                    if ((tTag != null) && tTag.GetType().Equals(typeof(FMSubjectModel)))
                    {
                        FMSubjectModel fmSUBJECTModel = (FMSubjectModel)tTag;
                        subjectlist.Add(fmSUBJECTModel);
                    }
                    for (int icnt = 0; icnt < tn.Nodes.Count; icnt++)
                    {
                        tTag = tn.Nodes[icnt].Tag;
                        if ((tTag != null) && tTag.GetType().Equals(typeof(FMSubjectModel)))
                        {
                            FMSubjectModel fmSUBJECTModel = (FMSubjectModel)tTag;
                            subjectlist.Add(fmSUBJECTModel);
                        }
                    }
                }
                this.InitFpSubjectList(sheetview, subjectlist);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Writes one row per subject: columns 0 to 5 hold SUBJID, SUBJCODE, SUBJNAME, LEVELNO,
        /// SUBJTYPEID and ISLEAF. Each row's Tag holds the model, which fps_SelectionChanged reads
        /// back. Setting the row count first drops rows left from the previous node.
        /// </summary>
        private void InitFpSubjectList(FarPoint.Win.Spread.SheetView sheetview, List<FMSubjectModel> subjectlist)
        {
            try
            {
                this.mSubjectManageForm.fps.Sheets[0].RowCount = subjectlist.Count;
                for (int icnt = 0; icnt < subjectlist.Count; icnt++)
                {
                    sheetview.Cells[icnt, 0].Value = subjectlist[icnt].SUBJID;
                    sheetview.Cells[icnt, 1].Value = subjectlist[icnt].SUBJCODE;
                    sheetview.Cells[icnt, 2].Value = subjectlist[icnt].SUBJNAME;
                    sheetview.Cells[icnt, 3].Value = subjectlist[icnt].LEVELNO;
                    sheetview.Cells[icnt, 4].Value = subjectlist[icnt].SUBJTYPEID;
                    sheetview.Cells[icnt, 5].Value = subjectlist[icnt].ISLEAF;
                    sheetview.Rows[icnt].Tag = subjectlist[icnt];
                }
                if (subjectlist.Count > 0)
                {
                    // Makes the first row active; for a subject node this is the selected subject
                    // itself.
                    this.mSubjectManageForm.fps.ActiveSheet.ActiveRowIndex = 0;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Adds one root node per subject type, keyed "TP" plus ElementItemID in both the tree and
        /// dicTreeNode. The prefix keeps type keys apart from subject codes, which share the same
        /// dictionary, and a repeated type ID makes the key Add calls throw.
        /// </summary>
        private void InitTreeSubjectType(UltraTree displayControl, List<ElementItem> subjecttypelist)
        {
            try
            {
                for (int icnt = 0; icnt < subjecttypelist.Count; icnt++)
                {
                    ElementItem elementItem = subjecttypelist[icnt];
                    displayControl.Nodes.Add("TP" + elementItem.ElementItemID.ToString(), elementItem.ToString());
                    UltraTreeNode tn = displayControl.Nodes["TP" + elementItem.ElementItemID.ToString()];
                    tn.Tag = elementItem;
                    this.dicTreeNode.Add("TP" + elementItem.ElementItemID.ToString(), tn);
                    this.DisplayTnICO(tn);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Attaches each subject under its parent node, found through dicTreeNode. A subject is
        /// skipped when its code length does not match its level, when its parent is not in the
        /// tree, or when its code is already present. Parents must be registered before their
        /// children, since the lookup sees only nodes already added.
        /// </summary>
        private void InitTreeSubjectList(UltraTree displayControl, List<FMSubjectModel> subjectList)
        {
            try
            {
                UltraTreeNode tn = null;
                string SparenitemCode = "";
                string keySuperCode = "";
                int levelno = 0;
                for (int icnt = 0; icnt < subjectList.Count; icnt++)
                {
                    FMSubjectModel subject = subjectList[icnt];
                    keySuperCode = "TP" + subject.SUBJTYPEID.ToString();
                    levelno = subject.LEVELNO;
                    // With the level string "4222", a level-2 code must be 4+2 = 6 characters, so
                    // "100201" is kept and "10021" is skipped. A level beyond the string makes
                    // GetSubjectLevel throw, which ends the whole list.
                    if (subject.SUBJCODE.Length != this.GetSubjectLevel(levelno))
                    {
                        continue;
                    }
                    if (levelno == 1)
                    {
                        SparenitemCode = keySuperCode;
                    }
                    else
                    {
                        SparenitemCode = subject.SUPERITEMCODE;
                    }
                    tn = this.GetParentTn(SparenitemCode);
                    // The second lookup keeps a code from being added twice, since the
                    // dicTreeNode.Add below would throw on a repeat.
                    if ((tn == null) || (this.GetParentTn(subject.SUBJCODE.ToString()) != null))
                    {
                        continue;
                    }
                    tn.Nodes.Add(subject.SUBJCODE.ToString(), subject.ToString());
                    UltraTreeNode node2 = tn.Nodes[subject.SUBJCODE.ToString()];
                    node2.Tag = subject;
                    this.dicTreeNode.Add(subject.SUBJCODE.ToString(), node2);
                    this.DisplayTnICO(node2);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Sets the node's single left image from imgList: index 2 for a leaf subject with no child
        /// nodes, otherwise index 0 when collapsed and 1 when expanded. The second case also covers
        /// type roots and a leaf that has child nodes. imgList must hold at least three images.
        /// </summary>
        private void DisplayTnICO(UltraTreeNode tn)
        {
            try
            {
                object tag = tn.Tag;
                if (tag.GetType().Equals(typeof(FMSubjectModel)))
                {
                    FMSubjectModel subject = (FMSubjectModel)tag;
                    if ((subject.ISLEAF == 1) && (tn.Nodes.Count == 0))
                    {
                        tn.LeftImages.Clear();
                        tn.LeftImages.Add(this.mSubjectManageForm.imgList.Images[2]);
                    }
                    else
                    {
                        tn.LeftImages.Clear();
                        if (!tn.Expanded)
                            tn.LeftImages.Add(this.mSubjectManageForm.imgList.Images[0]);
                        else
                            tn.LeftImages.Add(this.mSubjectManageForm.imgList.Images[1]);
                    }
                }
                else
                {
                    tn.LeftImages.Clear();
                    if (!tn.Expanded)
                        tn.LeftImages.Add(this.mSubjectManageForm.imgList.Images[0]);
                    else
                        tn.LeftImages.Add(this.mSubjectManageForm.imgList.Images[1]);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns the node registered under exactly key p (a subject code, or "TP" plus a type
        /// ID), or null. Callers use it both to find a parent and to test whether a code is already
        /// in the tree.
        /// </summary>
        private UltraTreeNode GetParentTn(string p)
        {
            try
            {
                if (this.dicTreeNode.ContainsKey(p))
                {
                    return this.dicTreeNode[p];
                }
                return null;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Removes a node's subtree along with the dicTreeNode entries. A node with children is not
        /// removed in the same call: its loop keeps deleting at index 0 until those children are
        /// gone, and the caller's own index-0 loop then calls again on the now childless node,
        /// which is removed. The Tag is cast to FMSubjectModel and tn.Parent is used, so only
        /// subject nodes below a root may be passed.
        /// </summary>
        private void DeleteTn(UltraTreeNode tn)
        {
            if (tn != null)
            {
                if (tn.Nodes.Count > 0)
                {
                    for (int icnt = 0; icnt < tn.Nodes.Count; icnt++)
                    {
                        this.DeleteTn(tn.Nodes[icnt]);
                        // Undoes the loop's increment, so index 0 is processed until the
                        // collection is empty.
                        icnt--;
                    }
                }
                else
                {
                    if (tn.Tag != null)
                    {
                        FMSubjectModel tag = (FMSubjectModel)tn.Tag;
                        this.dicTreeNode.Remove(tag.SUBJCODE);
                    }
                    tn.Parent.Nodes.Remove(tn);
                }
            }
        }

        /// <summary>
        /// Empties tn's subtree but keeps tn itself. Index 0 is processed repeatedly, and each call
        /// either removes a childless child or first strips that child's own children.
        /// </summary>
        private void DeleteChildTn(UltraTreeNode tn)
        {
            try
            {
                if ((tn != null) && (tn.Nodes.Count != 0))
                {
                    for (int icnt = 0; icnt < tn.Nodes.Count; icnt++)
                    {
                        this.DeleteTn(tn.Nodes[icnt]);
                        icnt--;
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Replacing the index here is what lets LoadSubjectInfoList re-add every key when it
        /// rebuilds the tree.
        /// </summary>
        private void Refresh()
        {
            try
            {
                this.dicTreeNode = new Dictionary<string, UltraTreeNode>();
                this.LoadSubjectInfoList();
            }
            catch (Exception Exception)
            {
                MessageBoxEx.ShowEx(this.mSubjectManageForm, Exception, "刷新窗口时出现异常！");
            }
        }

    }
}

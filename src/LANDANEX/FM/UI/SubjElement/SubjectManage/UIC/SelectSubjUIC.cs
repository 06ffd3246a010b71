/*
 * Drives a modal subject-picker dialog. On load it builds a tree whose roots are the account's
 * subject types and whose lower nodes are the account's subjects, nested by parent code. It also
 * keeps a key-to-node dictionary of every node it adds. Typing in the code box runs a prefix
 * search over that dictionary, which selects the first matching subject, completes its code and
 * highlights the completed tail. Selecting a node in the tree writes its code back into the box,
 * and one flag plus temporary event unhooking stops these two directions from triggering each
 * other. Enter, double-click or OK returns the selected subject's ID with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicUIC;
using Infragistics.Win.UltraWinTree;
using LANDANEX.DC;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using Infragistics.Win;

namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    class SelectSubjUIC : FMSubjBaseUIC
    {
        /// <summary>
        /// 科目分级（2级科目3级科目4级科目等分级标记，如三级5级2级设置为532）
        /// </summary>
        private string SubjectLevel;

        /// <summary>
        /// The dialog whose controls this class drives; its SubjID and DialogResult carry the
        /// chosen subject back to whoever opened it.
        /// </summary>
        private FMSelectSubjForm mFMSelectSubjForm;

        /// <summary>
        /// 用来存储科目列表中的科目的类型、科目和对应的NODE，方便按科目名称查找
        /// </summary>
        private Dictionary<string, UltraTreeNode> dicTreeNode;

        /// <summary>
        /// 是否启用智能感知
        /// </summary>
        private bool enableIntelligentSense = true;

        /// <summary>
        /// 智能化代理
        /// </summary>
        public delegate void InvokeDelegate();

        public SelectSubjUIC(FMSelectSubjForm selectsubjform)
            : base(selectsubjform)
        {
            try
            {
                mFMSelectSubjForm = selectsubjform;

                // The level-width string is read once per dialog from AcctID. GetSubjectLevel
                // depends on it, and a null result makes every tree build fail.
                SubjectLevel = SysInitInfoService.FindSubjectLevel(AcctID);

                // Filled by InitTreeSubjectType and InitTreeSubjectList, and read by GetParentTn
                // and IntelligentSense.
                dicTreeNode = new Dictionary<string, UltraTreeNode>();

                // The expand and collapse handlers keep each node's icon in step with its state.
                mFMSelectSubjForm.utSubject.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(utSubject_AfterCollapse);

                mFMSelectSubjForm.utSubject.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(utSubject_AfterExpand);

                mFMSelectSubjForm.utSubject.BeforeExpand += new BeforeNodeChangedEventHandler(utSubject_BeforeExpand);

                mFMSelectSubjForm.utSubject.GotFocus += new EventHandler(utSubject_GotFocus);

                // AfterSelect is detached and reattached around the selections IntelligentSense
                // makes in code.
                mFMSelectSubjForm.utSubject.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(utSubject_AfterSelect);

                mFMSelectSubjForm.utSubject.DoubleClick += new EventHandler(utSubject_DoubleClick);

                mFMSelectSubjForm.utSubject.KeyPress += new KeyPressEventHandler(utSubject_KeyPress);

                // TextChanged is detached and reattached around the writes made by
                // utSubject_AfterSelect.
                mFMSelectSubjForm.txtSubjCode.TextChanged += new EventHandler(txtSubjCode_TextChanged);

                // Enter in either the code box or the tree is routed to btnOK_Click.
                mFMSelectSubjForm.txtSubjCode.KeyPress += new KeyPressEventHandler(txtSubjCode_KeyPress);

                mFMSelectSubjForm.txtSubjCode.KeyDown += new KeyEventHandler(txtSubjCode_KeyDown);

                mFMSelectSubjForm.btnOK.Click += new EventHandler(btnOK_Click);

                mFMSelectSubjForm.btnCancle.Click += new EventHandler(btnCancle_Click);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 按科目级数得到其科目步长个数
        /// </summary>
        /// <param name="levelno"></param>
        /// <returns></returns>
        public int GetSubjectLevel(int levelno)
        {
            try
            {
                // A null definition is reported as a failure, which aborts InitTreeSubjectList and
                // so the whole load.
                if (SubjectLevel == null)
                {
                    throw new Exception("得到该账套下的步长定义失败！");
                }

                // levelno may equal the string length, and a larger value throws. Zero or a
                // negative value gives 0 because the loop does not run.
                if (levelno > SubjectLevel.Length)
                {
                    throw new Exception("级数超出系统定义的范围！");
                }

                int iLength = 0;
                // Sums the first levelno digits. With a definition of "4222" and levelno 3 the
                // result is 4+2+2 = 8, the code length a third-level subject must have. A
                // non-digit character makes Convert.ToInt32 throw.
                for (int i = 0; i < levelno; i++)
                {
                    iLength += Convert.ToInt32(SubjectLevel.Substring(i, 1));
                }
                return iLength;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region 按键操作 --- 科目文本框和科目列表上的回车键响应，上下键换焦点

        /// <summary>
        /// 科目编码输入框的回车键响应
        /// </summary>
        public void txtSubjCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is carriage return, so Enter in the code box acts as the OK button.
            if (e.KeyChar == (char)13)
            {
                btnOK_Click(sender, e);
            }
        }

        /// <summary>
        /// 科目列表上的回车键响应
        /// </summary>
        public void utSubject_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter handling on the tree, so a highlighted subject can be accepted from the
            // keyboard.
            if (e.KeyChar == (char)13)
            {
                btnOK_Click(sender, e);
            }
        }

        /// <summary>
        /// 科目编码输入框的上下键换焦点
        /// 退格键转移光标到指定位置，进行智能感知
        /// </summary>
        public void txtSubjCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Back:
                        // Backspace cuts the text one character before the caret and drops
                        // everything after it, including a highlighted completion. With "100201"
                        // shown, "01" highlighted and the caret at 4, the text becomes "100".
                        int start = mFMSelectSubjForm.txtSubjCode.SelectionStart - 1;
                        if (start < 0)
                            start = 0;
                        // SetText turns the search off while it writes, so the TextChanged raised
                        // here does not complete the text again at once.
                        SetText(mFMSelectSubjForm.txtSubjCode.Text.Substring(0, start));
                        // The search is queued with BeginInvoke so it runs after the current key
                        // message is handled, and it then matches the shortened prefix.
                        mFMSelectSubjForm.BeginInvoke(new InvokeDelegate(IntelligentSense));
                        break;
                    // Up or Down moves focus to the tree so the arrow keys can walk the list.
                    case System.Windows.Forms.Keys.Up:
                        mFMSelectSubjForm.utSubject.Focus();
                        break;
                    case System.Windows.Forms.Keys.Down:
                        mFMSelectSubjForm.utSubject.Focus();
                        break;
                    // Enter and Right do nothing here; Enter is acted on in txtSubjCode_KeyPress.
                    case System.Windows.Forms.Keys.Enter:
                        break;
                    case System.Windows.Forms.Keys.Right:
                        break;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// 科目列表获得焦点时的响应，防止文本框的键盘输入影响科目列表
        /// </summary>
        public void utSubject_GotFocus(object sender, EventArgs e)
        {
            try
            {
                UltraTreeNode tn = null;

                // Makes the first selected node the active node, so keyboard navigation starts at
                // the subject the search last selected. With nothing selected, the active node is
                // left alone.
                if (mFMSelectSubjForm.utSubject.SelectedNodes.Count > 0)
                {
                    tn = mFMSelectSubjForm.utSubject.SelectedNodes[0];
                }
                if (tn == null)
                {
                    return;
                }
                mFMSelectSubjForm.utSubject.ActiveNode = tn;
            }
            catch (Exception)
            {

            }
        }
        #endregion

        /// <summary>
        /// 树结构的科目列表上的选择事件响应，在科目编码文本框中显示选中科目编码
        /// </summary>
        public void utSubject_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            try
            {
                // TextChanged is detached so writing the code below does not run IntelligentSense
                // and reselect a node. The finally block reattaches it on every exit path,
                // including the early return.
                mFMSelectSubjForm.txtSubjCode.TextChanged -= new EventHandler(txtSubjCode_TextChanged);
                // Reads ActiveNode rather than the event's selection. With no active node, nothing
                // changes.
                UltraTreeNode tn = mFMSelectSubjForm.utSubject.ActiveNode;
                if (tn == null)
                {
                    return;
                }
                // Collapses the whole tree so only the path to the chosen node stays open, then
                // expands that node and scrolls to it.
                mFMSelectSubjForm.utSubject.CollapseAll();
                tn.Selected = true;
                tn.Expanded = true;
                tn.BringIntoView(true);

                object obj = (object)tn.Tag;
                // Subject nodes write their code and a tooltip. Type nodes, tagged with an
                // ElementItem, clear both, which leaves OK nothing to accept.
                if (obj.GetType().Equals(typeof(FMSubjectModel)))
                {
                    FMSubjectModel sub = (FMSubjectModel)obj;

                    mFMSelectSubjForm.txtSubjCode.Text = sub.SUBJCODE;

                    this.mFMSelectSubjForm.tooltip.Text = string.Format("所选科目：[{0}]{1}", sub.SUBJCODE, sub.SUBJNAME);

                }
                else
                {
                    mFMSelectSubjForm.txtSubjCode.Text = "";
                    this.mFMSelectSubjForm.tooltip.Text = "";
                }
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(mFMSelectSubjForm, ex, "选择节点时出现异常！");
            }
            finally
            {
                mFMSelectSubjForm.txtSubjCode.TextChanged += new EventHandler(txtSubjCode_TextChanged);
            }
        }

        /// <summary>
        /// 科目列表的节点展开事件响应，显示展开后的节点对应的图标
        /// </summary>
        private void utSubject_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            try
            {
                // Nodes without a Tag are skipped because DisplayTnICO reads the Tag's type.
                if (e.TreeNode == null || e.TreeNode.Tag == null)
                {
                    return;
                }
                UltraTreeNode ultranode = (UltraTreeNode)e.TreeNode;
                DisplayTnICO(ultranode);

            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(mFMSelectSubjForm, ex, "展开节点时出现异常！");
            }
        }

        /// <summary>
        /// 科目列表的节点折叠事件响应，显示折叠后的节点对应的图标
        /// </summary>
        private void utSubject_AfterCollapse(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            try
            {
                // Same Tag guard as utSubject_AfterExpand.
                if (e.TreeNode == null || e.TreeNode.Tag == null)
                {
                    return;
                }
                UltraTreeNode ultranode = (UltraTreeNode)e.TreeNode;
                DisplayTnICO(ultranode);
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(mFMSelectSubjForm, ex, "合并节点时出现异常！");
            }
        }

        /// <summary>
        /// 显示折叠、展开节点的图标
        /// </summary>
        private void DisplayTnICO(UltraTreeNode tn)
        {
            try
            {
                object obj = tn.Tag;

                // A subject with ISLEAF = 1 and no child nodes gets image 2. Every other node,
                // including a leaf-flagged subject that has children, gets image 0 while collapsed
                // and image 1 while expanded.
                if (obj.GetType().Equals(typeof(FMSubjectModel)))
                {
                    FMSubjectModel sub = (FMSubjectModel)obj;

                    if (sub.ISLEAF == 1 && tn.Nodes.Count == 0)
                    {
                        tn.LeftImages.Clear();
                        tn.LeftImages.Add(mFMSelectSubjForm.imgList.Images[2]);
                    }
                    else
                    {
                        tn.LeftImages.Clear();
                        if (!tn.Expanded)
                        {
                            tn.LeftImages.Add(mFMSelectSubjForm.imgList.Images[0]);
                        }
                        else
                        {
                            tn.LeftImages.Add(mFMSelectSubjForm.imgList.Images[1]);
                        }
                    }
                }
                else
                {
                    tn.LeftImages.Clear();
                    if (!tn.Expanded)
                    {
                        tn.LeftImages.Add(mFMSelectSubjForm.imgList.Images[0]);
                    }
                    else
                    {
                        tn.LeftImages.Add(mFMSelectSubjForm.imgList.Images[1]);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 展开节点前事件响应，用于判断是否能展开节点，显示节点的图标
        /// </summary>
        private void utSubject_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            try
            {
                // Subject nodes get no icon when they are created, so each child's icon is set
                // here just before its parent opens. The expansion itself is never cancelled.
                if (e.TreeNode != null && e.TreeNode.Nodes.Count > 0)
                {
                    for (int i = 0; i < e.TreeNode.Nodes.Count; i++)
                    {
                        DisplayTnICO(e.TreeNode.Nodes[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(mFMSelectSubjForm, ex, "展开科目列表时出现异常！");
            }
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // Errors from the data services or the tree build are shown in a message box, and
                // the tree keeps whatever was built before the error.
                LoadSubjectInfoList();
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(mFMSelectSubjForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// 科目编码文本框的文本改变事件，用于科目的智能搜索匹配
        /// </summary>
        private void txtSubjCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every text change, including changes made in code; the
                // enableIntelligentSense flag is what stops re-entry.
                IntelligentSense();
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(mFMSelectSubjForm, ex, "查找科目时出现异常！");
            }
        }

        /// <summary>
        /// 双击树结构的科目列表中的节点事件响应，如果是科目节点则返回按钮按下的结果
        /// </summary>
        private void utSubject_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Accepting needs non-empty code text and a selected node tagged with a subject;
                // otherwise the dialog stays open. Type nodes are never returned.
                if (mFMSelectSubjForm.txtSubjCode.Text != null && mFMSelectSubjForm.txtSubjCode.Text != "")
                {
                    if (mFMSelectSubjForm.utSubject.SelectedNodes.Count == 0)
                    {
                        return;
                    }

                    object obj = (object)mFMSelectSubjForm.utSubject.SelectedNodes[0].Tag;
                    if (obj != null && obj.GetType().Equals(typeof(FMSubjectModel)))
                    {
                        FMSubjectModel sub = (FMSubjectModel)obj;
                        // SubjID and DialogResult are set before Close so the opener can read the
                        // choice once the dialog has closed.
                        mFMSelectSubjForm.SubjID = sub.SUBJID;
                        mFMSelectSubjForm.DialogResult = DialogResult.OK;
                        mFMSelectSubjForm.Close();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(mFMSelectSubjForm, ex, "选择科目时出现异常！");
            }
        }

        /// <summary>
        /// “取消”按钮的事件响应
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult in this class.
            mFMSelectSubjForm.Close();
        }

        /// <summary>
        /// “确定”按钮的事件响应
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Same acceptance rule as utSubject_DoubleClick, reached by the OK button and by
                // Enter in the box or the tree.
                if (mFMSelectSubjForm.txtSubjCode.Text != null && mFMSelectSubjForm.txtSubjCode.Text != "")
                {
                    if (mFMSelectSubjForm.utSubject.SelectedNodes.Count == 0)
                    {
                        return;
                    }

                    object obj = (object)mFMSelectSubjForm.utSubject.SelectedNodes[0].Tag;
                    if (obj != null && obj.GetType().Equals(typeof(FMSubjectModel)))
                    {
                        FMSubjectModel sub = (FMSubjectModel)obj;
                        mFMSelectSubjForm.SubjID = sub.SUBJID;
                        mFMSelectSubjForm.DialogResult = DialogResult.OK;
                        mFMSelectSubjForm.Close();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(mFMSelectSubjForm, ex, "选择科目时出现异常！");
            }
        }

        /// <summary>
        /// 加载科目
        /// </summary>
        public void LoadSubjectInfoList()
        {
            try
            {
                // Types are fetched by the element code "ACCTSUBJTYPE", and subjects by a WHERE
                // clause built from AcctID. Both are fetched before the tree is cleared.
                List<ElementItem> subjecttypelist = FMElementService.GetElementItemsByCode("ACCTSUBJTYPE", -1, -1, this.AcctID);

                string whereSql = " where ACCTID=" + this.AcctID;
                List<FMSubjectModel> subjectList = FMSubjectService.FindAllFMSubject(whereSql);

                mFMSelectSubjForm.utSubject.Nodes.Clear();

                // Without types the tree stays empty, because level-one subjects hang under type
                // nodes and none could be placed.
                if (subjecttypelist == null || subjecttypelist.Count == 0)
                {
                    return;
                }

                // Type nodes must exist before subjects are added, since InitTreeSubjectList looks
                // up parents in dicTreeNode.
                InitTreeSubjectType(mFMSelectSubjForm.utSubject, subjecttypelist);

                if (subjectList == null || subjectList.Count == 0)
                {
                    return;
                }

                InitTreeSubjectList(mFMSelectSubjForm.utSubject, subjectList);

                // Selects and opens the first root so the dialog starts with a visible branch.
                if (mFMSelectSubjForm.utSubject.Nodes.Count > 0)
                {
                    mFMSelectSubjForm.utSubject.Nodes[0].Selected = true;
                    mFMSelectSubjForm.utSubject.Nodes[0].Expanded = true;
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 生成科目类型
        /// </summary>
        /// <param name="displayControl">要生成科目类型树的树控件</param>
        /// <param name="subjecttypelist">科目类型列表</param>
        private void InitTreeSubjectType(UltraTree displayControl, List<ElementItem> subjecttypelist)
        {
            try
            {
                for (int i = 0; i < subjecttypelist.Count; i++)
                {
                    ElementItem it = subjecttypelist[i];

                    // The "TP" prefix keeps type keys apart from subject-code keys, and
                    // IntelligentSense skips keys by that prefix.
                    displayControl.Nodes.Add("TP" + it.ElementItemID.ToString(), it.ToString());

                    // The node is fetched back by key to set its Tag and register it.
                    // dicTreeNode.Add throws on a repeated key, which aborts the load.
                    UltraTreeNode tn = displayControl.Nodes["TP" + it.ElementItemID.ToString()];
                    tn.Tag = it;
                    dicTreeNode.Add("TP" + it.ElementItemID.ToString(), tn);
                    // Root icons are set at once because roots are visible without any expansion.
                    DisplayTnICO(tn);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 生成科目列表
        /// </summary>
        /// <param name="displayControl">要生成科目树的树控件</param>
        /// <param name="subjectList">科目类表（全部科目列表）</param>
        private void InitTreeSubjectList(UltraTree displayControl, List<FMSubjectModel> subjectList)
        {
            try
            {
                UltraTreeNode parentNode = null;
                string superSubjectCode = "";
                string strSubjTp = "";
                //遍历所有科目，按照科目级别组成一棵科目类型科目的树
                for (int i = 0; i < subjectList.Count; i++)
                {
                    // Subjects are placed in list order, and a parent must already be in
                    // dicTreeNode. A subject listed before its parent is therefore dropped, not
                    // deferred.
                    FMSubjectModel subj = subjectList[i];

                    strSubjTp = "TP" + subj.SUBJTYPEID.ToString();
                    // Only codes whose length matches the cumulative width of their level are
                    // placed. With "4222", a level-2 code "100201" (6 = 4+2) is kept and a level-1
                    // code "10011" (5 ≠ 4) is skipped. A LEVELNO beyond the definition makes
                    // GetSubjectLevel throw and stops the whole build.
                    int subjectlevel = subj.LEVELNO;

                    //这里的科目有一个问题，因为借贷多栏科目对应的科目其编码也是借贷科目编码，
                    //需要过滤掉。（借贷多栏科目对应的科目就是借贷科目的编码加上一个数字；如借贷科目为1001，则借贷多栏科目对应的科目是10011，借贷多栏科目必须启用）

                    if (subj.SUBJCODE.Length == GetSubjectLevel(subjectlevel))
                    {
                        // Level-one subjects attach to the node of their subject type; deeper
                        // subjects attach to the node keyed by SUPERITEMCODE.
                        if (subjectlevel == 1)
                        {
                            superSubjectCode = strSubjTp;
                        }
                        else
                        {
                            superSubjectCode = subj.SUPERITEMCODE;
                        }

                        // A missing parent gives null and the subject is skipped. So is a code
                        // that is already present, which keeps dicTreeNode.Add from seeing a
                        // duplicate.
                        parentNode = GetParentTn(superSubjectCode);

                        //当科目的父节点折叠或不存在父节点时，不再加入到tree中，因为根据父节点查找不到。

                        if (parentNode != null && GetParentTn(subj.SUBJCODE.ToString()) == null)
                        {
                            parentNode.Nodes.Add(subj.SUBJCODE.ToString(), subj.ToString());

                            UltraTreeNode tn = parentNode.Nodes[subj.SUBJCODE.ToString()];

                            // No icon is set here; utSubject_BeforeExpand sets it when the parent
                            // opens.
                            tn.Tag = subj;
                            dicTreeNode.Add(subj.SUBJCODE.ToString(), tn);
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
        /// 根据唯一节点查找其父节点
        /// </summary>
        /// <param name="p">唯一节点标识（对应科目类型的节点KEY值为科目类型ID，对应科目的节点KEY值为科目编码）</param>
        /// <returns></returns>
        private UltraTreeNode GetParentTn(string p)
        {
            try
            {
                // A plain key lookup, used both for parents and for finding any node by code. An
                // unknown key gives null instead of throwing.
                if (dicTreeNode.ContainsKey(p))
                {
                    return dicTreeNode[p];
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 智能匹配科目列表（科目编码输入框中的科目将自动和科目列表中的科目进行匹配）
        /// </summary>
        private void IntelligentSense()
        {

            // The flag is a re-entry guard. It is cleared for the whole search so the text writes
            // below do not start a nested search, and finally restores it even if something
            // throws.
            if (enableIntelligentSense)
            {
                try
                {
                    enableIntelligentSense = false;

                    string match = "";
                    string key = "";
                    UltraTreeNode tn = null;
                    // Takes the first key, in the dictionary's enumeration order, that starts with
                    // the typed text and is not a type key. Empty text matches every key, so an
                    // emptied box completes to the first subject found.
                    foreach (string p in dicTreeNode.Keys)
                    {
                        if (p.StartsWith(mFMSelectSubjForm.txtSubjCode.Text) && !p.StartsWith("TP"))
                        {
                            // Collapses everything before opening the branch of the matched node.
                            mFMSelectSubjForm.utSubject.CollapseAll();
                            tn = GetParentTn(p);

                            try
                            {
                                // AfterSelect is detached so this selection does not rewrite the
                                // code box. Exceptions from selecting are ignored, and the handler
                                // is always reattached.
                                mFMSelectSubjForm.utSubject.AfterSelect -= new AfterNodeSelectEventHandler(utSubject_AfterSelect);
                                tn.Selected = true;
                                tn.Expanded = true;
                                tn.BringIntoView(true);
                            }
                            catch (Exception)
                            {
                            }
                            finally
                            {
                                mFMSelectSubjForm.utSubject.AfterSelect += new AfterNodeSelectEventHandler(utSubject_AfterSelect);
                            }
                            key = p;
                            match = tn.Text;
                            break;
                        }
                    }
                    // On a match, the box gets the full code and the tooltip gets the node's text.
                    if (match != "")
                    {
                        string intext = mFMSelectSubjForm.txtSubjCode.Text;
                        SetText(key, match);
                        // inttxtlen is the length of the completed tail. Typing "10" with the
                        // match "1001" gives 2, so Select(2, 2) highlights "01" and further typing
                        // replaces it; an exact match just puts the caret at the end.
                        int inttxtlen = key.Length - intext.Length;
                        if (inttxtlen == 0)
                        {
                            mFMSelectSubjForm.txtSubjCode.SelectionStart = mFMSelectSubjForm.txtSubjCode.Text.Length;
                        }
                        else
                        {
                            mFMSelectSubjForm.txtSubjCode.Select(intext.Length, inttxtlen);
                        }
                    }
                    else
                    {
                        // No key starts with the text, so the box and the tooltip are cleared.
                        WhenNotFindMatchItem();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    enableIntelligentSense = true;
                }
            }

        }

        /// <summary>
        /// 智能匹配科目编码输入框的文本值时，没有匹配的科目时的响应
        /// </summary>
        private void WhenNotFindMatchItem()
        {
            // Clearing goes through SetText so its TextChanged does not start another search.
            SetText("", "");
        }

        /// <summary>
        /// 线程安全 智能匹配科目编码输入框的文本值时，没有匹配的科目时的响应
        /// </summary>
        private void SetText(string text)
        {
            // Locks on this instance, the same object the two-argument overload locks on. The
            // earlier flag value is restored afterwards, so a call made inside IntelligentSense
            // leaves the flag off until that search ends.
            lock (this)
            {
                bool backenable = enableIntelligentSense;
                try
                {
                    enableIntelligentSense = false;
                    mFMSelectSubjForm.txtSubjCode.Text = text;
                }
                finally
                {
                    enableIntelligentSense = backenable;
                }
            }
        }

        /// <summary>
        /// 线程安全 智能匹配科目编码输入框的文本值时，匹配时的响应
        /// </summary>
        private void SetText(string matchkey, string matchvalue)
        {
            lock (this)
            {
                bool backenable = enableIntelligentSense;
                try
                {
                    // Same save, disable and restore pattern as the one-argument overload.
                    enableIntelligentSense = false;
                    mFMSelectSubjForm.txtSubjCode.Text = matchkey;
                    // An empty key also clears the tooltip. Otherwise the tooltip shows only
                    // matchvalue, since the format string uses placeholder {1} alone.
                    if (matchkey != "")
                    {
                        this.mFMSelectSubjForm.tooltip.Text = string.Format("所选科目：{1}", matchkey, matchvalue);
                    }
                    else
                    {
                        this.mFMSelectSubjForm.tooltip.Text = "";
                    }
                }
                finally
                {
                    enableIntelligentSense = backenable;
                }
            }
        }

    }
}

/*
 * Runs a dialog for picking a voucher definition from a three-level tree. Application types sit at
 * the root, voucher types under them and voucher definitions under those. InitVoucherTypeTree
 * builds the levels in that order, because each child is attached by finding its parent's key,
 * made of a prefix (AP, VT or VD) and the record's ID. It then prunes root nodes outside a fixed
 * set and expands everything. Typing a code in txtCode selects the node with that exact code; the
 * OK button, or a double-click on a definition node, sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.DC;
using LANDANEX.FM.VMManager.BLL;
using LANDANEX.FM.VMManager.Model;
using LANDANEX.FM.UI.Credense.PayImplRule.Forms;


namespace LANDANEX.FM.UI.Credense.PayImplRule.UIC
{
    internal class FMVoucherSelUIC : FMRootUIC
    {
        private IDCService dcService;
        private FMVoucherSelForm mFMVoucherSelForm;

        /// <summary>
        /// Created from DCServiceFactory on first access and reused afterwards.
        /// </summary>
        public IDCService DCService
        {
            get
            {
                if (dcService == null)
                {
                    dcService = DCServiceFactory.GetDCService();
                }

                return dcService;
            }
        }

        internal FMVoucherSelForm FMVoucherSelForm
        {
            get { return mFMVoucherSelForm; }
            set { mFMVoucherSelForm = value; }
        }


        public FMVoucherSelUIC(FMVoucherSelForm fmVoucherSelForm)
            : base(fmVoucherSelForm)
        {
            this.mFMVoucherSelForm = fmVoucherSelForm;

            mFMVoucherSelForm.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            mFMVoucherSelForm.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            mFMVoucherSelForm.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.mFMVoucherSelForm.tvVmVoucher.DoubleClick += new System.EventHandler(this.FMVoucherSelForm_DoubleClick);
          
        }

        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                InitVoucherTypeTree();

            }
            catch (Exception ex)
            {
                // Any failure while building the tree is shown against the dialog here instead of
                // propagating out of the load.
                MessageBoxEx.ShowEx(this.mFMVoucherSelForm, ex, "窗体加载出现异常！");
            }

        }

        #region 事件

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Sets OK whatever is selected; for a modal form, assigning DialogResult also closes
            // it.
            this.FMVoucherSelForm.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.FMVoucherSelForm.Close();
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every change of the text, so a partial code usually matches nothing and
                // the selection stays where it was.
                string strTxtCode = this.mFMVoucherSelForm.txtCode.Text;

                TreeNode tn = getTreeNode(this.mFMVoucherSelForm.tvVmVoucher.Nodes, strTxtCode);
                if (tn != null)
                {
                    tn.Expand();
                    this.mFMVoucherSelForm.tvVmVoucher.SelectedNode = tn;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only a level-2 node, a voucher definition leaf, closes the dialog with OK. With no node
        /// selected the double-click is ignored.
        /// </summary>
        private void FMVoucherSelForm_DoubleClick(object sender, EventArgs e)
        {
            if (this.mFMVoucherSelForm.tvVmVoucher.SelectedNode != null &&
                this.mFMVoucherSelForm.tvVmVoucher.SelectedNode.Level == 2)
            {
                this.FMVoucherSelForm.DialogResult = DialogResult.OK;
            }
        }

        #endregion

        #region 方法

        #region 树形方法

        /// <summary>
        /// Depth-first search that returns the first node in tree order whose code part equals key
        /// exactly, or null when none does.
        /// </summary>
        private TreeNode getTreeNode(TreeNodeCollection tnc, string key)
        {
            // An empty collection ends this branch of the search.
            if (tnc.Count == 0)
            {
                return null;
            }

            for (int i = 0; i < tnc.Count; i++)
            {
                TreeNode tn = tnc[i];
                // Display text is 'code | name'; cutting before the '|' and one more character
                // drops the space. For example, '0301 | X' has '|' at index 5 and gives '0301'.
                string nodeCode = tn.Text.Substring(0, tn.Text.IndexOf("|") - 1);
                if (nodeCode == key)
                {
                    return tn;
                }
                else
                {
                    if (tn.Nodes.Count != 0)
                    {
                        TreeNode tns = getTreeNode(tn.Nodes, key);
                        if (tns != null)
                        {
                            return tns;
                        }
                    }
                }
            }

            return null;
        }

        public void InitVoucherTypeTree()
        {
            try
            {
                // Clearing first matters: a second set of nodes with the same keys would make Find
                // return two parents, and the add methods would throw.
                FMVoucherSelForm.tvVmVoucher.Nodes.Clear();

                InitTreeAppType();

                InitTreeVoucherType();

                InitTreeVoucherDefine();

                // Filtering runs after all levels are built, so removing a root node also removes
                // the voucher types and definitions under it.
                FilterTreeNode();

                this.mFMVoucherSelForm.tvVmVoucher.ExpandAll();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMVoucherSelForm, ex, "选择单据出现异常！");
                // After the message the exception is rethrown; when this is called from
                // OnFormLoad, it is caught and reported there as well.
                throw ex;
            }
        }

        private void InitTreeAppType()
        {
            try
            {

                // Application types are the element items registered under the code 'APPTYPE';
                // each becomes a root node.
                List<ElementItem> eiList = DCService.GetElementItemsByCode("APPTYPE");

                for (int i = 0; i < eiList.Count; i++)
                {
                    ElementItem ei = eiList[i];
                    ei = TreeAddAppType(ei);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void InitTreeVoucherDefine()
        {
            try
            {

                // Runs after InitTreeVoucherType, since each definition needs its voucher type
                // node already in the tree.
                List<VmVoucherDefine> vmVoucherDefinelist = VmVoucherDefineBLL.GetAllVmVoucherDefine();

                for (int i = 0; i < vmVoucherDefinelist.Count; i++)
                {
                    VmVoucherDefine vmVoucherDefine = vmVoucherDefinelist[i];

                    TreeAddVoucherDefine(vmVoucherDefine);
                }
            }
            catch (Exception ex)
            {
                // An error on a single definition stops the whole load, and nodes added before the
                // failure stay in the tree.
                throw new Exception("添加业务种类信息到树形控件时出现异常！", ex);
            }
        }

        private void InitTreeVoucherType()
        {
            try
            {
                List<VmVoucherType> vvtList = VmVoucherTypeBLL.GetAllVoucherType();
                for (int i = 0; i < vvtList.Count; i++)
                {
                    VmVoucherType vt = vvtList[i];
                    TreeAddVoucherType(vt);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("添加单据类型信息到树形控件时出现异常！", ex);
            }

        }

        /// <summary>
        /// 只保留标识以[03]、[04]、[07]开头的业务类型节点
        /// </summary>
        private void FilterTreeNode()
        {
            for (int i = 0; i < this.mFMVoucherSelForm.tvVmVoucher.Nodes.Count; i++)
            {
                if (!this.mFMVoucherSelForm.tvVmVoucher.Nodes[i].Tag.ToString().StartsWith("[04]") &&
                    !this.mFMVoucherSelForm.tvVmVoucher.Nodes[i].Tag.ToString().StartsWith("[03]") &&
                    !this.mFMVoucherSelForm.tvVmVoucher.Nodes[i].Tag.ToString().StartsWith("[07]"))
                {
                    this.mFMVoucherSelForm.tvVmVoucher.Nodes.Remove(this.mFMVoucherSelForm.tvVmVoucher.Nodes[i]);
                    // Removing shifts the next node into index i, so i steps back to test that
                    // node instead of skipping it.
                    i--;
                }
            }
        }

        /// <summary>
        /// 添加单据注册信息节点
        /// </summary>
        private TreeNode TreeAddVoucherDefine(VmVoucherDefine vd)
        {
            try
            {
                string display = vd.VoucherCode + " | " + vd.VoucherName;
                string key = "VD" + vd.VoucherID.ToString();
                // Searches the whole tree, since voucher type nodes sit one level down under
                // application types.
                TreeNode[] tn = this.mFMVoucherSelForm.tvVmVoucher.Nodes.Find("VT" + vd.VoucherTypeID.ToString(), true);

                // Exactly one parent must match. None or several means the voucher type records
                // and the tree disagree, and the add fails with an exception.
                if (tn.Length == 1)
                {
                    tn[0].Nodes.Add(key, display);
                    // The node's Tag keeps the VmVoucherDefine record, just as the other levels
                    // keep their own records.
                    tn[0].Nodes[key].Tag = vd;
                    return tn[0].Nodes[key];
                }
                else
                {
                    throw new Exception("数据库数据不匹配！");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("添加单据注册信息节点到树形控件时出现异常！", ex);
            }

        }

        /// <summary>
        /// 添加单据类型对象
        /// </summary>
        private TreeNode TreeAddVoucherType(VmVoucherType vt)
        {
            try
            {
                string display = vt.VoucherTypeCode + " | " + vt.VoucherTypeName;
                string key = "VT" + vt.VoucherTypeID.ToString();
                // Only root nodes are searched (searchAllChildren false), because application
                // types exist only at the root.
                TreeNode[] tn = this.mFMVoucherSelForm.tvVmVoucher.Nodes.Find("AP" + vt.APPTYPEID.ToString(), false);

                if (tn.Length == 1)
                {
                    tn[0].Nodes.Add(key, display);
                    TreeNode tnTemp = tn[0].Nodes[key];
                    tnTemp.Tag = vt;
                    return tnTemp;
                }
                else
                {
                    throw new Exception("数据库数据不匹配！");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("添加单据类型节点到树形控件时出现异常！", ex);
            }

        }

        private ElementItem TreeAddAppType(ElementItem ei)
        {
            try
            {
                string display = ei.ElementItemCode + " | " + ei.ElemnetItemName;
                string key = "AP" + ei.ElementItemID.ToString();
                // Root keys are 'AP' plus ElementItemID, the same key TreeAddVoucherType builds
                // from each VmVoucherType's APPTYPEID.
                this.mFMVoucherSelForm.tvVmVoucher.Nodes.Add(key, display);
                this.mFMVoucherSelForm.tvVmVoucher.Nodes[key].Tag = ei;
                return ei;
            }
            catch (Exception ex)
            {
                throw new Exception("添加业务类型节点到树形控件时出现异常！", ex);
            }
        }
        #endregion

        #endregion

    }
}

/*
 * Hosts a vertical stack of BPCdtConfigDomainCtrl editors, one per element field in FieldItemList,
 * and keeps that stack, the list bpCdtConfigDomainCtrls and a current-editor index in step.
 * Initialize must run before any add, update or model call, because it creates the list the other
 * methods read. AddThreeBPCdtConfigDomainCtrlDomain builds the stack, and
 * UpdateThreeBPCdtConfigDomainCtrlDomain reshapes it after FieldItemList changes. Each add or
 * remove also moves the current index. A shared Enter handler, attached lazily by
 * SetCurrentBPConfigDomain, makes whichever editor the user enters current, while
 * GetFMBpCdtConfigModel and SetFMBpCdtConfigModel move condition data between the editors and an
 * FMBpCdtConfigModel, matching by field code on the way in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.Model.BookReport;

namespace LANDANEX.FM.UI.BookReport.Forms.Controls
{
    /// <summary>
    /// Container control whose child editors are created at run time; the designer adds none.
    /// </summary>
    public class BPCdtConfigCtrl : LANDANEX.FM.UI.BasicForm.FMRootControl
    {
        #region 变量
        /// <summary>
        /// 要素字段集合
        /// </summary>
        List<FMElementModel> fieldItemList;
        string subjtype;
        List<BPCdtConfigDomainCtrl> bpCdtConfigDomainCtrls;
        /// <summary>
        /// A value of -1 means no editor is current; otherwise it is an index into
        /// bpCdtConfigDomainCtrls. Only ClearCurrentBPConfigDomain, SetCurrentBPConfigDomain and
        /// the public setter change it.
        /// </summary>
        int curBPCdtConfigDomainCtrlIndex;
        Color focusdFourColor;
        Color unFocusFourColor;
        /// <summary>
        /// One handler instance shared by every child editor; SetCurrentBPConfigDomain hands it to
        /// each editor whose EnterEventDelegate is still null.
        /// </summary>
        EventHandler bpCdtConfigDomainEnterEvent;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 属性
        /// <summary>
        /// 科目类型
        /// </summary>
        public string SubjType
        {
            get
            {
                return subjtype;
            }
            set
            {
                subjtype = value;
            }
        }
        /// <summary>
        /// 要素字段集合
        /// </summary>
        public List<FMElementModel> FieldItemList
        {
            get
            {
                return fieldItemList;
            }
            set
            {
                fieldItemList = value;
            }
        }
        /// <summary>
        /// 科目数据权限控件列表
        /// </summary>
        public List<BPCdtConfigDomainCtrl> BpCdtConfigDomainCtrls
        {
            get
            {
                return bpCdtConfigDomainCtrls;
            }
            set
            {
                bpCdtConfigDomainCtrls = value;
            }
        }
        /// <summary>
        /// 规则获得焦点时四周边框的颜色。
        /// </summary>
        [Description("规则获得焦点时四周边框的颜色。")]
        public Color FocusdFourColor
        {
            get
            {
                return focusdFourColor;
            }
            set
            {
                focusdFourColor = value;
            }
        }
        /// <summary>
        ///  数据权限域失去焦点时四周边框的颜色。
        /// </summary>
        [Description("数据权限域失去焦点时四周边框的颜色。")]
        public Color UnFocusFourColor
        {
            get
            {
                return unFocusFourColor;
            }
            set
            {
                unFocusFourColor = value;
            }
        }

        /// <summary>
        /// 当前科目域类型控件索引
        /// </summary>
        public int CurBPCdtConfigDomainCtrlIndex
        {
            get
            {
                return curBPCdtConfigDomainCtrlIndex;
            }
            set
            {
                curBPCdtConfigDomainCtrlIndex = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public BPCdtConfigCtrl()
        {
            InitializeComponent();
            // Starts with no current editor, since the list is empty until Initialize and the add
            // methods run.
            curBPCdtConfigDomainCtrlIndex = -1;
            bpCdtConfigDomainEnterEvent = new EventHandler(bpCdtConfigDomainEnterEvent_Enter);
        }
        #endregion

        #region 方法

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            try
            {
                // Creates the list every other method reads; until this runs they fail on a null
                // list. A second call starts an empty list while earlier editors remain in
                // Controls.
                bpCdtConfigDomainCtrls = new List<BPCdtConfigDomainCtrl>();

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 增加3个科目域数据权限控件
        /// </summary>
        /// <returns></returns>
        public int AddThreeBPCdtConfigDomainCtrlDomain()
        {
            try
            {
                // Adds one editor per field, in FieldItemList order, so editor i matches field i
                // as SetFMBpCdtConfigModel expects. Each add leaves the newest editor current.
                // Returns 1 when the loop finishes.
                for (int i = 0; i < FieldItemList.Count; i++)
                {
                    AddBPCdtConfigDomainCtrlDomain(FieldItemList[i]);
                }
                return 1;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 更新3个科目域数据权限控件
        /// </summary>
        /// <returns></returns>
        public int UpdateThreeBPCdtConfigDomainCtrlDomain()
        {
            try
            {
                // Grows first by appending editors created with FieldItemList[0] until the counts
                // match; the rebinding loop below then corrects their fields. For example, with 2
                // editors and 3 fields, one editor is added for field 0, and position 2 is then
                // switched to field 2.
                if (FieldItemList.Count > bpCdtConfigDomainCtrls.Count)
                {
                    while (FieldItemList.Count - bpCdtConfigDomainCtrls.Count > 0)
                    {
                        AddBPCdtConfigDomainCtrlDomain(FieldItemList[0]);
                    }
                }
                // Each pass makes current an editor whose field is no longer listed, or else the
                // last one, and removes it, so the editors that stay keep their conditions.
                if (FieldItemList.Count < bpCdtConfigDomainCtrls.Count)
                {
                    while (bpCdtConfigDomainCtrls.Count - FieldItemList.Count > 0)
                    {
                        int removeIndex = bpCdtConfigDomainCtrls.FindIndex(delegate(BPCdtConfigDomainCtrl ctrl) { return !FieldItemList.Exists(delegate(FMElementModel f) { return f.REFFIELDCODE == ctrl.FieldItem.REFFIELDCODE; }); });
                        SetCurrentBPConfigDomain(removeIndex < 0 ? bpCdtConfigDomainCtrls.Count - 1 : removeIndex);
                        RemoveBPCdtConfigDomainCtrlDomain();
                    }
                }
                // With both lists now the same length, index i is valid in each. An editor whose
                // field code differs from FieldItemList[i] is switched with ChangeEleMentItem, and
                // matching editors are left untouched.
                for (int i = 0; i < FieldItemList.Count; i++)
                {
                    if (FieldItemList[i].REFFIELDCODE != bpCdtConfigDomainCtrls[i].FieldItem.REFFIELDCODE)
                    {
                        bpCdtConfigDomainCtrls[i].ChangeEleMentItem(FieldItemList[i]);
                    }
                }
                return 1;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 增加科目域数据权限控件
        /// </summary>
        /// <returns></returns>
        public int AddBPCdtConfigDomainCtrlDomain()
        {
            try
            {
                // The new index equals the current count, so Name and TabIndex follow list order;
                // for example, the fourth editor is named BPCdtConfigDomainCtrl_3.
                int newindex = bpCdtConfigDomainCtrls.Count;
                BPCdtConfigDomainCtrl newbpCdtConfigDomainCtrl = new BPCdtConfigDomainCtrl(newindex);
                newbpCdtConfigDomainCtrl.FieldItemList = FieldItemList;
                newbpCdtConfigDomainCtrl.SubjType = SubjType;
                newbpCdtConfigDomainCtrl.Dock = System.Windows.Forms.DockStyle.Top;
                newbpCdtConfigDomainCtrl.Name = "BPCdtConfigDomainCtrl_" + newindex.ToString();
                newbpCdtConfigDomainCtrl.TabIndex = newindex;
                this.Controls.Add(newbpCdtConfigDomainCtrl);
                // With DockStyle.Top the control at the front of the z-order is docked last, so
                // bringing it forward places the new editor below those already shown.
                newbpCdtConfigDomainCtrl.BringToFront();
                ClearCurrentBPConfigDomain();
                bpCdtConfigDomainCtrls.Add(newbpCdtConfigDomainCtrl);
                // Runs after the list add, so the new editor both becomes current and receives the
                // shared Enter handler.
                SetCurrentBPConfigDomain(bpCdtConfigDomainCtrls.Count - 1);
                newbpCdtConfigDomainCtrl.Focus();
                return newindex;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 增加科目域数据权限控件
        /// </summary>
        /// <param name="item">要素权限</param>
        /// <returns></returns>
        public int AddBPCdtConfigDomainCtrlDomain(FMElementModel item)
        {
            try
            {
                int newindex = bpCdtConfigDomainCtrls.Count;
                // Same steps as the parameterless overload, except that the editor is constructed
                // with item. UpdateThreeBPCdtConfigDomainCtrlDomain uses this overload to append
                // editors.
                BPCdtConfigDomainCtrl newbpCdtConfigDomainCtrl = new BPCdtConfigDomainCtrl(newindex, item);
                newbpCdtConfigDomainCtrl.FieldItemList = FieldItemList;
                newbpCdtConfigDomainCtrl.SubjType = SubjType;
                newbpCdtConfigDomainCtrl.Dock = System.Windows.Forms.DockStyle.Top;
                newbpCdtConfigDomainCtrl.Name = "BPCdtConfigDomainCtrl_" + newindex.ToString();
                newbpCdtConfigDomainCtrl.TabIndex = newindex;
                this.Controls.Add(newbpCdtConfigDomainCtrl);
                newbpCdtConfigDomainCtrl.BringToFront();
                ClearCurrentBPConfigDomain();
                bpCdtConfigDomainCtrls.Add(newbpCdtConfigDomainCtrl);
                SetCurrentBPConfigDomain(bpCdtConfigDomainCtrls.Count - 1);
                newbpCdtConfigDomainCtrl.Focus();
                return newindex;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 删除科目域数据权限控件
        /// </summary>
        public void RemoveBPCdtConfigDomainCtrlDomain()
        {
            try
            {
                // Removes the current editor; with no editors there is nothing to remove.
                if (BpCdtConfigDomainCtrls.Count == 0)
                {
                    return;
                }

                // Relies on the current index naming an existing editor, because the lookup below
                // is not range-checked.
                int index = curBPCdtConfigDomainCtrlIndex;
                int newindex = -1;

                // Picks the next current editor before removing: the previous one, or for index 0
                // the editor that will slide into slot 0. For example, with 3 editors and current
                // 2, editor 2 goes and 1 becomes current. With 2 editors and current 0, the old
                // editor 1 becomes current at index 0, and a lone editor leaves -1.
                if (index == 0)
                {
                    if (bpCdtConfigDomainCtrls.Count >= 2)
                    {
                        newindex = 0;
                    }
                    else
                    {
                        newindex = -1;
                    }
                }
                else
                {
                    newindex = index - 1;
                }
                ClearCurrentBPConfigDomain();

                BPCdtConfigDomainCtrl bpCdtConfigDomainCtrl = BpCdtConfigDomainCtrls[index];
                if (bpCdtConfigDomainCtrl != null)
                {
                    // Removing it from Controls and from the list together keeps the two in step.
                    // Later editors shift down one index, but their Name and TabIndex keep the old
                    // numbers.
                    this.Controls.Remove(bpCdtConfigDomainCtrl);
                    bpCdtConfigDomainCtrls.Remove(bpCdtConfigDomainCtrl);

                }

                if (newindex != -1)
                {
                    SetCurrentBPConfigDomain(newindex);
                    bpCdtConfigDomainCtrls[newindex].Focus();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 取得指标体系权限模型
        /// </summary>
        /// <returns></returns>
        #region 设置与获取实体对象 entity<->form

        internal FMBpCdtConfigModel GetFMBpCdtConfigModel()
        {
            try
            {
                // Holds one element model per editor, in the editors' order; with no editors the
                // list is empty, not null.
                FMBpCdtConfigModel fmBpCdtConfigModel = new FMBpCdtConfigModel();
                fmBpCdtConfigModel.FmBpCdtCfgEltModelList = new List<FMBpCdtCfgEltModel>();
                for (int i = 0; i < bpCdtConfigDomainCtrls.Count; i++)
                {
                    fmBpCdtConfigModel.FmBpCdtCfgEltModelList.Add(bpCdtConfigDomainCtrls[i].GetFMBpCdtCfgEltModel());
                }
                return fmBpCdtConfigModel;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 设置指标体系权限模型
        /// </summary>
        /// <param name="fmBpCdtConfigModel"></param>
        internal void SetFMBpCdtConfigModel(FMBpCdtConfigModel fmBpCdtConfigModel)
        {
            try
            {
                // Pairs field i with editor i, so the editors must already mirror FieldItemList,
                // as the add and update methods arrange. Each element model whose FIELDCODE equals
                // the field's REFFIELDCODE is applied in turn, and a field with no match leaves
                // its editor unchanged.
                for (int i = 0; i < FieldItemList.Count; i++)
                {
                    for (int j = 0; j < fmBpCdtConfigModel.FmBpCdtCfgEltModelList.Count; j++)
                    {
                        if (FieldItemList[i].REFFIELDCODE == fmBpCdtConfigModel.FmBpCdtCfgEltModelList[j].FIELDCODE)
                        {
                            bpCdtConfigDomainCtrls[i].SetFMBpCdtCfgEltModel(fmBpCdtConfigModel.FmBpCdtCfgEltModelList[j]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion

        #region 事件
        /// <summary>
        /// 科目域数据权限控件获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bpCdtConfigDomainEnterEvent_Enter(object sender, EventArgs e)
        {
            try
            {
                // Clears first, so a sender not found in the list leaves no editor current; the
                // match is by reference. Any exception here is swallowed.
                ClearCurrentBPConfigDomain();
                BPCdtConfigDomainCtrl _BpCdtConfigDomainCtrl = (BPCdtConfigDomainCtrl)sender;
                for (int i = 0; i < BpCdtConfigDomainCtrls.Count; i++)
                {
                    if (BpCdtConfigDomainCtrls[i] == _BpCdtConfigDomainCtrl)
                    {
                        SetCurrentBPConfigDomain(i);
                        break;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 清除科目域数据权限控件当前焦点
        /// </summary>
        private void ClearCurrentBPConfigDomain()
        {
            try
            {
                curBPCdtConfigDomainCtrlIndex = -1;

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 设置科目域数据权限控件焦点
        /// </summary>
        /// <param name="index">索引</param>
        private void SetCurrentBPConfigDomain(int index)
        {
            try
            {
                // Stores index without a range check. The loop attaches the shared Enter handler
                // to any editor lacking one, so newly added editors are wired the first time this
                // runs after they join the list. Exceptions are swallowed.
                curBPCdtConfigDomainCtrlIndex = index;
                for (int i = 0; i < BpCdtConfigDomainCtrls.Count; i++)
                {
                    if (BpCdtConfigDomainCtrls[i].EnterEventDelegate == null)
                    {
                        BpCdtConfigDomainCtrls[i].EnterEventDelegate = bpCdtConfigDomainEnterEvent;
                    }
                }
            }
            catch
            {
            }
        }


        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is disposed here; base.Dispose handles the
            // control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: font-based scaling and a default 409 by 372 size, with no child
        /// controls, since editors are added at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BPCdtConfigCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BPCdtConfigCtrl";
            this.Size = new System.Drawing.Size(409, 372);
            this.ResumeLayout(false);
        }
        #endregion

    }
}

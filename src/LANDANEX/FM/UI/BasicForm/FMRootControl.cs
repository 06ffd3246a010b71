/*
 * Base UserControl that gives derived controls an account ID, a user ID and shared business
 * services. At runtime the constructor takes the account ID from BusinessParameters and gets the
 * VM service and the system init info service from their factories, then builds the layout. In
 * design mode it skips these steps, so the designer can host the control without them. The element
 * UI service is built lazily on first access. UserId is never set in this class, so callers must
 * assign it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.Account;
using LANDANEX.FM.UI.Common;
using LANDANEX.FM.VMManager;
using LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.BasicForm
{
    /// <summary>
    /// UserControl窗口基类
    /// </summary>
    public class FMRootControl : UserControl
    {
        private System.ComponentModel.IContainer components;

        private Int32 acctId;
        private Int32 userId;
        private IVMService vmService;
        private FMPTElementUIService iFMElementService;
        private IFMSysInitInfoService iSysInitInfoService;

        public FMRootControl()
        {
            // When this block is skipped, VmService and SysInitInfoService stay null.
            if (!this.DesignMode)
            {
                AcctId = BusinessParameters.AcctID;
                vmService = VMServiceFactory.GetVMService();
                iSysInitInfoService = FMBOFactory.GetFMSysInitInfoService();
            }
            InitializeComponent();
        }

        #region 公共属性

        /// <summary>
        /// 账套ID
        /// </summary>
        public Int32 AcctId
        {
            get
            {
                return acctId;
            }
            set
            {
                acctId = value;
            }
        }

        /// <summary>
        /// 当前用户ID
        /// </summary>
        public Int32 UserId
        {
            get
            {
                return userId;
            }
            set
            {
                userId = value;
            }
        }

        /// <summary>
        /// VM容器服务
        /// </summary>
        public IVMService VmService
        {
            get
            {
                return vmService;
            }
        }

        /// <summary>
        /// 系统初始化信息服务
        /// </summary>
        internal IFMSysInitInfoService SysInitInfoService
        {
            get
            {
                return iSysInitInfoService;
            }
        }

        /// <summary>
        /// 科目、辅助项显示服务
        /// </summary>
        internal FMPTElementUIService FMPTElementService
        {
            get
            {
                // The service is created on the first read, and later reads reuse the same
                // instance.
                if (null == iFMElementService)
                {
                    iFMElementService = new FMPTElementUIService();
                }

                return iFMElementService;
            }
        }
        #endregion 公共属性

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on managed disposal; the base call runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses font-based autoscaling and a default size of 409 by 372, with layout suspended
        /// while these are set.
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
    }
}

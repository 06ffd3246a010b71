/*
 * Base controller behind an FMRootForm, giving derived UI controllers shared context and helpers.
 * The constructor stores the form and reads the account and user IDs from the application context
 * once. The business-parameter, value-management and user services are created on first access and
 * then cached. The helpers format FarPoint spread columns as numeric cells, derive decimal places
 * from a currency unit, attach parameter values to exceptions, open the operation-log list for the
 * form's menu, and show message boxes owned by the form. Derived classes hook in through the
 * virtual OnFormLoad.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;

using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.CAUser;
using LANDANEX.FM.VMManager;
using LANDANEX.FM.UI.BasicForm;
using System.Reflection;
using LANDANEX.FM.Model.Common;
using LANDANEX.FM.BLL.OperateLog;
using LANDANEX.FM.UI.OperateLog.Forms;
using LANDANEX.FM.UI.OperateLog.UIC;
using LANDANEX.FM.UI.Common;

namespace LANDANEX.FM.UI.BasicUIC
{
    internal class FMRootUIC
    {
        #region 私有变量
        private int acctId;

        /// <summary>
        /// Cache behind FMBusinessParas; null until the first read.
        /// </summary>
        private FMBusinessParameters fmbusinessparas;
        private int userID;
        private EditStates editState;
        /// <summary>
        /// Cache behind CAService; filled from FMBOFactory on first access.
        /// </summary>
        private IUserService caService;
        /// <summary>
        /// Cache behind VMService; filled from VMServiceFactory on first access.
        /// </summary>
        private IVMService vmService;
        private IFMOperateLogService iFMOperateLogService;
        #endregion 私有变量

        #region 公有属性
        /// <summary>
        /// 引入接口 获取业务参数
        /// </summary>
        public FMBusinessParameters FMBusinessParas
        {
            get
            {
                // Built once: the values are copied from the application context on the first
                // read, and later reads return the same object without reading the context again,
                // so changes made to the context afterwards are not seen here.
                if (fmbusinessparas == null)
                {                    
                    fmbusinessparas = new FMBusinessParameters();

                    fmbusinessparas.AcctID = Framework.ApplicationContext.BusinessParameters.AcctID;
                    fmbusinessparas.AcctName = Framework.ApplicationContext.BusinessParameters.AcctName;
                    fmbusinessparas.AcctBeginDate = Framework.ApplicationContext.BusinessParameters.AcctBeginDate;
                    fmbusinessparas.BudgetYear = Framework.ApplicationContext.BusinessParameters.BudgetYear;
                    fmbusinessparas.DistrictCode = Framework.ApplicationContext.BusinessParameters.DistrictCode;
                    fmbusinessparas.UserCode = Framework.ApplicationContext.BusinessParameters.UserCode;
                    fmbusinessparas.UserID = Framework.ApplicationContext.BusinessParameters.UserID;
                    fmbusinessparas.UserLoginTime = Framework.ApplicationContext.BusinessParameters.UserLoginTime;
                    fmbusinessparas.UserName = Framework.ApplicationContext.BusinessParameters.UserName;
                    fmbusinessparas.YsbsMoneyUnits = Framework.ApplicationContext.BusinessParameters.YsbsMoneyUnits;

                }
                return fmbusinessparas;
            }
        }

        /// <summary>
        /// Set by the constructor from FMBOFactory; the setter lets a caller swap in another log
        /// service.
        /// </summary>
        public IFMOperateLogService FMOperateLogService
        {
            set { iFMOperateLogService = value; }
            get { return iFMOperateLogService; }
        }
        /// <summary>
        /// 账套ID
        /// </summary>
        public int AcctID
        {
            // Filled from the application context in the constructor; the setter can override it,
            // and the value is kept apart from FMBusinessParas.AcctID.
            set 
            { acctId = value; }
            get 
            {
                return acctId;
            }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID
        {
            set
            { userID = value; }
            get
            {
                return userID;
            }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public EditStates EditState
        {
            set { editState = value; }
            get { return editState; }
        }

        /// <summary>
        /// 值管理服务
        /// </summary>
        public IVMService VMService
        {
            get
            {
                // Created through VMServiceFactory on the first read and reused afterwards; there
                // is no setter, so it cannot be replaced from outside.
                if (vmService == null)
                {
                    vmService = VMServiceFactory.GetVMService();
                }

                return vmService;
            }
        }

        /// <summary>
        /// 用户服务
        /// </summary>
        public IUserService CAService
        {
            get
            {
                if (caService == null)
                {
                    caService = FMBOFactory.GetUserService();
                }

                return caService;
            }
        }
	   
        
        internal FMRootForm FMRootForm
        {
            get
            {
                // Returns the same form as BaseBussnessForm.
                return this.fmRootForm;
            }
        }
        #endregion 公有属性

        #region 构造函数
        /// <summary>
        /// Stores the owning form, which the message helpers use as dialog owner and
        /// ShowOperateLogInfo reads MenuID from, and takes AcctID, UserID and the log service once
        /// at construction.
        /// </summary>
        public FMRootUIC(FMRootForm bussnessForm)
        {
            this.fmRootForm = bussnessForm;
            this.AcctID = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
            this.UserID = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
            this.iFMOperateLogService = LANDANEX.FM.BLL.FMBOFactory.GetFMOperateLogService();
        }
        #endregion 构造函数

        #region 成员实体
        /// <summary>
        /// Owning form; assigned only in the constructor.
        /// </summary>
        private FMRootForm fmRootForm;
        /// <summary>
        /// 返回当前Form
        /// </summary>
        internal FMRootForm BaseBussnessForm
        {
            get
            {
                return this.fmRootForm;
            }
        }

        #endregion 成员实体

         #region 公共函数
        //type"-"表示有负号，len-1
        //表格类型，列序号，是够有负号，长度，小数点后几位
        public void SetCellDicimalType(FpSpread fsdata, int col, string type, int len, int DicimalPlaces)
        {
            try
            {
                // Only the codes "N" and "-" are handled; any other type leaves the column's cell
                // type unchanged.
                switch (type)
                {
                    case "N":
                        FarPoint.Win.Spread.CellType.NumberCellType NumCol = new FarPoint.Win.Spread.CellType.NumberCellType();
                        NumCol.FixedPoint = false;
                        // The upper bound is 10^len - 1, capped at 999999999999: for len 5 the
                        // power is 100000, so the limit becomes 99999, while for len 13 the power
                        // exceeds the cap and the cap itself is used.
                        double max=Math.Pow(10, len);
                        if (max < 999999999999d)
                            NumCol.MaximumValue = max-1;
                        else
                            NumCol.MaximumValue = 999999999999d;
                        // Unsigned format: the column rejects negative entries.
                        NumCol.MinimumValue = 0;
                        NumCol.ShowSeparator = true;
                        NumCol.DecimalPlaces = DicimalPlaces;
                        fsdata.ActiveSheet.Columns[col].CellType = NumCol;
                        break;

                    case "-":
                        FarPoint.Win.Spread.CellType.NumberCellType NumColSign = new FarPoint.Win.Spread.CellType.NumberCellType();
                        // Signed variant: fixed-point display without a leading zero, and a range
                        // mirrored around zero.
                        NumColSign.FixedPoint = true;
                        // '0'无前导零
                        NumColSign.LeadingZero = FarPoint.Win.Spread.CellType.LeadingZero.No;
                        double max1 = Math.Pow(10, len);
                        if (max1 < 999999999999d)
                            NumColSign.MaximumValue = max1-1;
                        else
                            NumColSign.MaximumValue = 999999999999d;
                        // With len 5 the column accepts -99999 to 99999.
                        NumColSign.MinimumValue = 0 - NumColSign.MaximumValue;
                        NumColSign.ShowSeparator = true;
                        NumColSign.DecimalPlaces = DicimalPlaces;
                        fsdata.ActiveSheet.Columns[col].CellType = NumColSign;
                        break;

                }
            }
            catch (System.Exception ex)
            {
                // Wraps any failure in a new exception whose message names the column, type and
                // length, followed by the original message; only that text is carried over.
                throw new System.Exception("设置表格格式，列：" + col.ToString() + "类型：" + type + "长度：" + len.ToString() + ex.Message.ToString());
            }
        }

        public int GetDicimalPlaces(LANDANEX.Framework.ApplicationContext.CurrencyEnum currencyUnit)
        {
            // Takes the enum's integer value as decimal text, removes every '1' and counts what
            // remains, then adds 2; a value of 10000 becomes "0000", length 4, giving 6 places,
            // and a value of 1 gives 0 + 2 = 2.
            int leng = System.Convert.ToInt32(System.Convert.ToInt32(currencyUnit).ToString().Replace("1", "").Length);
            return leng + 2;
        }

        #endregion 公共函数

        #region MyRegion
        /// <summary>
        /// 显示操作日志信息
        /// </summary>
        public void ShowOperateLogInfo()
        {
            try
            {
                FMOperateLogForm operateLogForm = new FMOperateLogForm();
                FMOperateLogUIC operateLogUIC = new FMOperateLogUIC(operateLogForm);
                // Lists log entries for the menu of the owning form; any exception is shown in an
                // error dialog instead of propagating.
                operateLogUIC.ShowOperateList(fmRootForm.MenuID);
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("显示日志信息时出错！", ex);

            }
        }
        #endregion

        #region 重载函数

        /// <summary>
        /// Empty here; derived controllers override it to run their own load logic.
        /// </summary>
        internal virtual void OnFormLoad(EventArgs e)
        {            
        }

        /// <summary>
        /// 添加异常信息
        /// </summary>
        /// <param name="rootUIC"></param>
        /// <param name="ex"></param>
        /// <param name="paraName"></param>
        /// <param name="ParaValue"></param>
        public void AddExceptionData(FMRootUIC rootUIC, Exception ex, string paraName, object ParaValue)
        {
            try
            {
                // A null rootUIC or a missing TargetSite yields empty segments in the key rather
                // than an error.
                string clsName = rootUIC == null ? "" : rootUIC.GetType().FullName;
                string mName = (ex == null || ex.TargetSite == null) ? "" : ex.TargetSite.Name;

                // Example: for an FMSubjBaseUIC, a method named Save and paraName id, the key is
                // "LANDANEX.FM.UI.BasicUIC.FMSubjBaseUIC.[Save].<id>".
                string key = string.Format("{0}.[{1}].<{2}>", clsName, mName, paraName);
                // Data.Add throws on a repeated key, and a null ex fails here; the empty catch
                // swallows both, so the first value stored under a key is kept and the caller is
                // never interrupted.
                ex.Data.Add(key, ParaValue);
            }
            catch
            {
            }
        }
        #endregion 重载函数

        #region Help
        #region 消息窗口
        /// <summary>
        /// 显示警告信息
        /// </summary>
        /// <param name="text"></param>
        protected void ShowWarningMsg(string text)
        {
            // Every dialog below uses the owning form as parent and the application title from
            // Resource.
            MessageBoxEx.Show(BaseBussnessForm, text, LANDANEX.FM.UI.Resource.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示一般信息
        /// </summary>
        /// <param name="text"></param>
        protected void ShowInformationMsg(string text)
        {
            MessageBoxEx.Show(BaseBussnessForm, text, LANDANEX.FM.UI.Resource.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示叹号信息
        /// </summary>
        /// <param name="text"></param>
        protected void ShowExclamationMsg(string text)
        {
            // Shows the same warning icon as ShowWarningMsg.
            MessageBoxEx.Show(BaseBussnessForm, text, LANDANEX.FM.UI.Resource.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="text"></param>
        protected void ShowErrorMsg(string text)
        {
            MessageBoxEx.Show(BaseBussnessForm, text, LANDANEX.FM.UI.Resource.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //显示错误信息
        protected void ShowErrorMsg(string text, Exception ex)
        {            
            // Hands the exception to MessageBoxEx.ShowEx along with the text, instead of showing
            // the text alone.
            MessageBoxEx.ShowEx(BaseBussnessForm, ex, text, LANDANEX.FM.UI.Resource.AppTitle, MessageBoxIcon.Error);   
        }

        /// <summary>
        /// 询问是否继续操作时使用的消息窗口
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected DialogResult ShowQuestionMsg(string text)
        {
            // OK and Cancel with OK as default; callers inspect the returned DialogResult to
            // decide whether to continue.
            return MessageBoxEx.Show(BaseBussnessForm, text, LANDANEX.FM.UI.Resource.AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 询问是否继续操作时使用的消息窗口
        /// </summary>
        /// <param name="text"></param>
        /// <param name="defaultButton"></param>
        /// <returns></returns>
        protected DialogResult ShowQuestionMsg(string text, MessageBoxDefaultButton defaultButton)
        {
            return MessageBoxEx.Show(BaseBussnessForm, text, LANDANEX.FM.UI.Resource.AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, defaultButton);
        }

        /// <summary>
        /// 询问是否继续操作时使用的消息窗口
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected DialogResult ShowQuestionMsg(string text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {

            // Lets the caller choose the buttons as well as the default one.
            return MessageBoxEx.Show(BaseBussnessForm, text, LANDANEX.FM.UI.Resource.AppTitle, buttons, MessageBoxIcon.Question, defaultButton);
        }

        /// <summary>
        /// 询问是否继续操作时使用的消息窗口
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected DialogResult ShowQuestionMsg(string text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, MessageBoxIcon icon)
        {

            // Also lets the caller replace the question icon.
            return MessageBoxEx.Show(BaseBussnessForm, text, LANDANEX.FM.UI.Resource.AppTitle, buttons, icon, defaultButton);
        }

        #endregion

        #region 通用函数
        protected PropertyInfo GetPropertyInfo(Type t, string pName)
        {
            // Type.GetProperty with no binding flags finds public instance and static properties,
            // inherited public ones included; when it returns null the search repeats on each base
            // type until one matches or a type with no base ends the chain with null. It throws
            // AmbiguousMatchException when a type has more than one property of that name.
            PropertyInfo pi = t.GetProperty(pName);
            
            if (pi != null) return pi;

            if (t.BaseType != null) return GetPropertyInfo(t.BaseType, pName);

            return null;
        }

        #endregion 通用函数

        #endregion Help
       
    }

    
}

/*
 * Base form that builds its controller by reflection when Para4 is set. The named type is looked
 * up in the concrete form's assembly, and its one-parameter constructor is called with the form.
 * The controller is created once and gets OnFormLoad after the base load runs. The other
 * properties carry the menu, title, filter, return value, cache key and report settings.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.Framework.UI.BussinessBaseForm;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.UI.BasicUIC;

namespace LANDANEX.FM.UI.BasicForm
{
    /// <summary>
    /// 账务窗体基类。平台设置 MenuID 与 Para1..Para4（Para4 为控制器类全名）后调用 ShowForm；
    /// 设置 Para4 即建立控制器，窗体加载时运行控制器的 OnFormLoad。
    /// </summary>
    public class FMRootForm : BaseForm
    {
        /// <summary>
        /// Set by the first non-empty Para4 only; later Para4 values are stored but do not replace
        /// it.
        /// </summary>
        private FMRootUIC fmRootUIC;
        private string para4;

        /// <summary>
        /// 菜单ID
        /// </summary>
        public int MenuID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Para1 { get; set; }

        /// <summary>
        /// 过滤条件
        /// </summary>
        public string Para2 { get; set; }

        /// <summary>
        /// 返回值
        /// </summary>
        public string Para3 { get; set; }

        /// <summary>
        /// 控制器类全名
        /// </summary>
        public string Para4
        {
            get { return para4; }
            set
            {
                para4 = value;
                // A later, different Para4 changes the string only, so Para4 and the controller
                // can then name different types.
                if (fmRootUIC == null && !string.IsNullOrEmpty(value))
                {
                    // The constructor runs right here, so any failure is thrown from the Para4
                    // setter.
                    fmRootUIC = CreateUIC(value);
                }
            }
        }

        /// <summary>
        /// 缓存标识
        /// </summary>
        public string FormIdentity { get; set; }

        /// <summary>
        /// 账表模板
        /// </summary>
        public int CdtId { get; set; }

        public string RpName { get; set; }

        public FMBpCdtConfigModel FmBpCdtConfigModel { get; set; }

        /// <summary>
        /// Internal, and read by derived forms such as AccountImpForm through a cast.
        /// </summary>
        internal FMRootUIC FMRootUIC
        {
            get { return fmRootUIC; }
        }

        /// <summary>
        /// 以本窗体为参数调用控制器的构造函数
        /// </summary>
        private FMRootUIC CreateUIC(string uicTypeName)
        {
            // Searches only the assembly of the concrete form type. With throwOnError true, an
            // unknown name raises TypeLoadException.
            Type t = GetType().Assembly.GetType(uicTypeName, true);
            // Takes the first constructor, public or not, whose single parameter type accepts this
            // form; for example, a constructor taking AccountImpForm matches an AccountImpForm.
            // First throws InvalidOperationException if no constructor fits.
            ConstructorInfo ctor = t.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .First(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsInstanceOfType(this));
            try
            {
                return (FMRootUIC)ctor.Invoke(new object[] { this });
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps the reflection wrapper so callers see the constructor's own exception.
                throw ex.InnerException;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, so the controller works on a form the base class has
            // already loaded.
            base.OnLoad(e);
            if (fmRootUIC != null)
            {
                fmRootUIC.OnFormLoad(e);
            }
        }

        /// <summary>
        /// 显示帮助
        /// </summary>
        public void ShowHelp()
        {
            // Raises HelpRequested at the current mouse position, so HelpRequested handlers run.
            OnHelpRequested(new HelpEventArgs(MousePosition));
        }

        /// <summary>
        /// 平台打开窗体时调用
        /// </summary>
        protected virtual void ShowForm()
        {
            // The default shows the form modelessly; subclasses can override this.
            Show();
        }
    }
}

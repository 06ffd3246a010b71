/*
 * Reads the account record for the account ID held in the shared business parameters and copies
 * its begin date back into those parameters, where later code can read it. Any failure is
 * rethrown, wrapped with a message naming this startup step.
 */
using System;

using LANDANEX.Framework.ApplicationContext;
using LANDANEX.Framework.AssemblyInitialization;

using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.Account;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM
{
    /// <summary>
    /// 账务组件初始化。
    /// </summary>
    public class FMAssemblyInitializer : IAssemblyInitialization
    {
        /// <summary>
        /// 初始化账务组件
        /// </summary>
        public void InitializeAssembly()
        {
            try
            {
                IFMAccountService service = FMBOFactory.GetFMAccountService();
                LANDANEX.FM.Model.Account.FMSysAcctModel model = service.FindAccount(ApplicationContext.BusinessParameters.AcctID);
                if (model == null)
                {
                    // A missing record leaves an empty begin date rather than keeping whatever
                    // value was set before.
                    ApplicationContext.BusinessParameters.AcctBeginDate = "";
                }
                else
                {
                    ApplicationContext.BusinessParameters.AcctBeginDate = model.BEGINDATE;
                }

            }
            catch (Exception exc)
            {
                throw new Exception("初始化账务组件（获取账套起始日期）时出现异常！", exc);
            }
        }
    }
}

/*
 * Base controller for the account-set screens. It adds no members of its own and only passes the
 * dialog form to FMInfoBaseUIC, so subclasses such as AccountManageUIC get that class's service
 * properties through it.
 */
using System.Windows.Forms;

using Raltetec.Tools;
using Raltetec.Tools.Controls;
using Raltetec.Tools.Controls.DateTimeEx;

using LANDANEX.Framework.ApplicationContext;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.BaseInfo;
using LANDANEX.FM.Model.Common;

using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.BaseInfo;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.BLL.Account;

using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.Account.Forms;

namespace LANDANEX.FM.UI.Account.UIC
{
    /// <summary>
    /// 账套用户界面控制基类
    /// </summary>
    internal class AccountBaseUIC : FMInfoBaseUIC
    {

        public AccountBaseUIC(FMDialogRootForm bussnessForm)
            : base(bussnessForm)
        {
            
        }
    }
}

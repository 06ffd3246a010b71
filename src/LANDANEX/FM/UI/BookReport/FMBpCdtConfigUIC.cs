/*
 * Creates the chart configuration forms for a given chart id and returns them to the caller. Each
 * form gets a fixed class-path string in Para4 before it is returned. The two CreateConfigForm
 * overloads differ only in whether a subject type also goes to the form's constructor.
 */
using LANDANEX.FM.UI.BookReport.Forms;

namespace LANDANEX.FM.UI.BookReport
{
   internal class FMBpCdtConfigUIC:IFMBpCdtConfigUICService
   {
       /// <summary>
       /// 创建报表图形配置窗口，维护图形的配置信息
       /// </summary>
       /// <param name="cdtid"></param>
       /// <returns></returns>
       public BPCdtConfigForm CreateConfigForm(int cdtid)
       {
           BPCdtConfigForm form = new BPCdtConfigForm(cdtid);
           // Para4 is set before the form is returned, so callers receive a form that already
           // carries this path string.
           form.Para4 = "LANDANEX.FM.UI.BookReport.UIC.BPCdtConfigUIC";
           return form;
       }

       /// <summary>
       /// 创建自定义设置的报表图形配置窗口
       /// </summary>
       /// <param name="cdtid"></param>
       /// <returns></returns>
       public BPCdtAutoDefineForm CreateAutoDefineConfigForm(int cdtid)
       {
           BPCdtAutoDefineForm autoConfigform = new BPCdtAutoDefineForm(cdtid);
           // The auto-define form gets its own path string, which differs from the one used by
           // both CreateConfigForm overloads.
           autoConfigform.Para4 = "LANDANEX.FM.UI.BookReport.UIC.BPCdtAutoDefineConfigUIC";
           return autoConfigform;
       }

       /// <summary> 
       /// 报表图形工作表的插入功能是通过插入的科目类型来进行搜索，所以可以指定当前搜索科目类别
       /// </summary>
       /// <param name="cdtid"></param>
       /// <param name="subjtype"></param>
       /// <returns></returns>
       public BPCdtConfigForm CreateConfigForm(int cdtid,string subjtype)
       {
           // The subject type is handed straight to the form's constructor, and this class does
           // nothing else with it.
           BPCdtConfigForm form = new BPCdtConfigForm(cdtid,subjtype);
           form.Para4 = "LANDANEX.FM.UI.BookReport.UIC.BPCdtConfigUIC";
           return form;
       }

    }
}

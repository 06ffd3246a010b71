/*
 * Edit modes numbered 0 to 5: view, add, modify, import, AutoCheck, HandCheck.
 */
namespace LANDANEX.FM.UI.BasicUIC
{
    public enum EditStates
    { View = 0, Add = 1, Modify = 2, Import = 3, AutoCheck = 4, HandCheck = 5 }
}

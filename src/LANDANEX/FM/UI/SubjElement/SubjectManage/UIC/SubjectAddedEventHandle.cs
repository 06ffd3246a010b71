/*
 * Delegate signature for handlers that receive a SubjectAddedArgs instance.
 */
namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
    delegate void SubjectAddedEventHandle(SubjectAddedArgs e);
}

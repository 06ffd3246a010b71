/*
 * Delegate signature for handlers that receive an AccountAddedArgs, which carries an added
 * account's model.
 */
namespace LANDANEX.FM.UI.Account.UIC.AccountManage
{
    delegate void AccountAddedEventHandle(AccountAddedArgs e);
}

/*
 * Two date value formats in this namespace, YMD and YM, numbered 0 and 1.
 */
namespace LANDANEX.FM.UI.Credense.CredQuery.UIC.CondtionUIC
{
    enum DateValueFormat
    {
        YMD=0, YM=1
    }
}

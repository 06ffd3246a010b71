/*
 * Declares the voucher service contract on top of IFMManageService. Three operations take the
 * business parameters and an FMMakeCredModel, return success as a bool and pass a failure reason
 * back through errMsg by reference. GetModeAbstInfo returns a string for an id, a month, a day and
 * an int.
 */
using LANDANEX.FM.Model;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.Common;

namespace LANDANEX.FM.BLL.Credense.Credense
{
    public interface IAutoMakeCredService:IFMManageService
    {
        /// <summary>
        /// 自动生成凭证
        /// </summary>
        /// <param name="fmbusinessparameters"></param>
        /// <param name="fmmakecredModel"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        bool AutoMakeOneCredence(FMBusinessParameters fmbusinessparameters, FMMakeCredModel fmmakecredModel, ref string errMsg);
        bool ExcludeMakeCredence(FMBusinessParameters FMBusinessParas, FMMakeCredModel fmmakecredModel, ref string errMsg);
        bool DeleteExcludeReco(FMBusinessParameters FMBusinessParas, FMMakeCredModel fmmakecredModel, ref string errMsg);
        string GetModeAbstInfo(int absid,string curMonth,string curDay,int ABSTNAME);

    }  
}

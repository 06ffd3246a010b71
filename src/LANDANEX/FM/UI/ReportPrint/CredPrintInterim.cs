using System;
using System.Collections.Generic;
using System.Data;
using LANDANEX.FM.Model.BaseInfo;

// Interim for the voucher screens only: CredenseUIC calls Print.printCred and FMPrintSelectForm the
// print-type service, which the report area writes. Drop this file when that area's versions merge.
namespace LANDANEX.FM.UI.ReportPrint
{
    public static class Print
    {
        public static void printCred(string fileName, bool preview, DataTable dt)
        {
            throw new NotSupportedException("凭证打印由报表部分提供。");
        }
    }
}

namespace LANDANEX.FM.Model.BaseInfo
{
    [Serializable]
    public class FMPrintTypeModel
    {
        public List<FMPrintConfigModel> PRINTCONFIGLIST { get; set; }
    }

    [Serializable]
    public class FMPrintConfigModel
    {
        public string PRINTNAME { get; set; }
        public string FILENAME { get; set; }
    }
}

namespace LANDANEX.FM.BLL.BaseInfo
{
    public interface IFMPrintTypeService : IFMManageService
    {
        FMPrintTypeModel Find(string printTypeCode);
    }

    public class FMPrintTypeBO : FMBaseBO, IFMPrintTypeService
    {
        public FMPrintTypeModel Find(string printTypeCode)
        {
            FMPrintTypeModel model = new FMPrintTypeModel();
            model.PRINTCONFIGLIST = new List<FMPrintConfigModel>();
            return model;
        }
    }
}

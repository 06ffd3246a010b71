/*
 * Acts as a FarPoint calc-engine function that spreadsheet formulas can call. It holds the query
 * parameters passed in at construction and a data-access object fetched from the factory on first
 * use. It reports -1 for both argument limits, and Evaluate returns the constant 1 whatever the
 * arguments are.
 */
using FarPoint.CalcEngine;
using LANDANEX.FM.DAL;
using LANDANEX.Framework.ApplicationContext;
namespace LANDANEX.FM.BLL.Formula
{
    /// <summary>
    /// 公式基类，可以实现项目中的自定义公式功能
    /// </summary>
    public class FMFormulaBaseFunctionInfo : FunctionInfo
    {
        /// <summary>
        /// The public field and the FMQueryparameters property read and write the same reference,
        /// so setting either one is enough; the second constructor fills it.
        /// </summary>
        public FMQueryParameters mFMQueryParameters = null;
        public FMQueryParameters FMQueryparameters
        {
            get
            {
                return this.mFMQueryParameters;
            }
            set
            {
                this.mFMQueryParameters = value;
            }
        }

        private LANDANEX.FM.DAL.IFMBaseDAO mFMBaseDAO = null;
        public LANDANEX.FM.DAL.IFMBaseDAO FMBaseDAO
        {
            get
            {
                // The DAO is created on the first read and then reused by this instance; nothing
                // resets it, so each instance makes at most one factory call.
                if (mFMBaseDAO == null)
                {
                    mFMBaseDAO = LANDANEX.FM.DAL.FMDAOFactory.GetFMBaseDAO();
                }
                return mFMBaseDAO;
            }
        }
        public override string Name
        {
            get {               
                return "FMFormulaBaseFunctionInfo"; }
        }

        public override int MaxArgs
        {
            get
            {
                return -1;
            }
        }

        public override int MinArgs
        {
            get
            {
                return -1;
            }
        }
        public FMFormulaBaseFunctionInfo()
        { }
        public FMFormulaBaseFunctionInfo(FMQueryParameters fmqueryparameters)
        {
            this.mFMQueryParameters = fmqueryparameters;
        }
        //运算过程都在evaluate函数中实现
        public override object Evaluate(object[] args)
        {
            return 1;
        }
    }
}

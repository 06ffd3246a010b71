/*
 * Gives each business object a data-access object that is fetched from FMDAOFactory on the first
 * use of BaseDAO and then reused by that instance. Reading Schema goes through BaseDAO and so
 * triggers that fetch.
 */
using LANDANEX.FM.DAL;

namespace LANDANEX.FM.BLL
{
    /// <summary>
    /// 业务对象基类：提供数据访问
    /// </summary>
    public class FMBaseBO
    {
        private IFMBaseDAO baseDAO;

        protected IFMBaseDAO BaseDAO
        {
            get
            {
                if (baseDAO == null)
                {
                    baseDAO = FMDAOFactory.GetFMBaseDAO();
                }
                return baseDAO;
            }
        }

        public string Schema
        {
            get { return BaseDAO.Schema; }
        }
    }
}

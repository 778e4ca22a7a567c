using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugStockDAO：数据访问
    /// </summary>
    public partial class DrugStockDAO : DAOBase
    {
        public DrugStockDAO(ISession session) : base(session) { }
    }
}

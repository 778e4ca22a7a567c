using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugStockExpInfoListDAO：数据访问
    /// </summary>
    public partial class IHDDrugStockExpInfoListDAO : DAOBase
    {
        public IHDDrugStockExpInfoListDAO(ISession session) : base(session) { }
    }
}

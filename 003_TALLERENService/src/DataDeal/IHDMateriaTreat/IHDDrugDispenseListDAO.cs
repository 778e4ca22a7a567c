using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugDispenseListDAO：数据访问
    /// </summary>
    public partial class IHDDrugDispenseListDAO : DAOBase
    {
        public IHDDrugDispenseListDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugDispenseRecListDAO：数据访问
    /// </summary>
    public partial class IHDDrugDispenseRecListDAO : DAOBase
    {
        public IHDDrugDispenseRecListDAO(ISession session) : base(session) { }
    }
}

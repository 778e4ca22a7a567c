using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugMixedInfoListDAO：数据访问
    /// </summary>
    public partial class IHDDrugMixedInfoListDAO : DAOBase
    {
        public IHDDrugMixedInfoListDAO(ISession session) : base(session) { }
    }
}

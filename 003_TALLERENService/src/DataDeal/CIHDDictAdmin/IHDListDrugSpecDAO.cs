using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDListDrugSpecDAO：数据访问
    /// </summary>
    public partial class IHDListDrugSpecDAO : DAOBase
    {
        public IHDListDrugSpecDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDosageInfoListDAO：数据访问
    /// </summary>
    public partial class IHDDosageInfoListDAO : DAOBase
    {
        public IHDDosageInfoListDAO(ISession session) : base(session) { }
    }
}

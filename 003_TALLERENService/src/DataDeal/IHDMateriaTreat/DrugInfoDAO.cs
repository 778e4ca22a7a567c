using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugInfoDAO：数据访问
    /// </summary>
    public partial class DrugInfoDAO : DAOBase
    {
        public DrugInfoDAO(ISession session) : base(session) { }
    }
}

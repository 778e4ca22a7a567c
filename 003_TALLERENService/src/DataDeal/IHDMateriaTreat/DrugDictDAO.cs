using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDictDAO：数据访问
    /// </summary>
    public partial class DrugDictDAO : DAOBase
    {
        public DrugDictDAO(ISession session) : base(session) { }
    }
}

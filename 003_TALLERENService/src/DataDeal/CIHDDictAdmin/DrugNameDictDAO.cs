using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DrugNameDictDAO：数据访问
    /// </summary>
    public partial class DrugNameDictDAO : DAOBase
    {
        public DrugNameDictDAO(ISession session) : base(session) { }
    }
}

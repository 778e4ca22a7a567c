using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DrugStorageDeptDAO：数据访问
    /// </summary>
    public partial class DrugStorageDeptDAO : DAOBase
    {
        public DrugStorageDeptDAO(ISession session) : base(session) { }
    }
}

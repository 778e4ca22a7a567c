using NHibernate;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScaleDictDAO：数据访问
    /// </summary>
    public partial class OperationScaleDictDAO : DAOBase
    {
        public OperationScaleDictDAO(ISession session) : base(session) { }
    }
}

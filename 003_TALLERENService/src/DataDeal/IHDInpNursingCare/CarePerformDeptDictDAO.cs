using NHibernate;

namespace DataDeal.IHDInpNursingCare
{
    /// <summary>
    /// CarePerformDeptDictDAO：数据访问
    /// </summary>
    public partial class CarePerformDeptDictDAO : DAOBase
    {
        public CarePerformDeptDictDAO(ISession session) : base(session) { }
    }
}

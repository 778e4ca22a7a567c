using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// QuDeptDrugDAO：数据访问
    /// </summary>
    public partial class QuDeptDrugDAO : DAOBase
    {
        public QuDeptDrugDAO(ISession session) : base(session) { }
    }
}

using NHibernate;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// IHDFZOperationApplyListDAO：数据访问
    /// </summary>
    public partial class IHDFZOperationApplyListDAO : DAOBase
    {
        public IHDFZOperationApplyListDAO(ISession session) : base(session) { }
    }
}

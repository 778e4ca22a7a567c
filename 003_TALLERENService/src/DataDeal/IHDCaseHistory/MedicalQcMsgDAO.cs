using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MedicalQcMsgDAO：数据访问
    /// </summary>
    public partial class MedicalQcMsgDAO : DAOBase
    {
        public MedicalQcMsgDAO(ISession session) : base(session) { }
    }
}

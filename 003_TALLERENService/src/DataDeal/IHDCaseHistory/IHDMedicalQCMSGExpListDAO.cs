using NHibernate;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDMedicalQCMSGExpListDAO：数据访问
    /// </summary>
    public partial class IHDMedicalQCMSGExpListDAO : DAOBase
    {
        public IHDMedicalQCMSGExpListDAO(ISession session) : base(session) { }
    }
}

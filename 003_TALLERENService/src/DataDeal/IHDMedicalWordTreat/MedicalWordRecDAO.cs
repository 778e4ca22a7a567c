using NHibernate;

namespace DataDeal.IHDMedicalWordTreat
{
    /// <summary>
    /// MedicalWordRecDAO：数据访问
    /// </summary>
    public partial class MedicalWordRecDAO : DAOBase
    {
        public MedicalWordRecDAO(ISession session) : base(session) { }
    }
}

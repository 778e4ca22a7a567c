using NHibernate;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// MedicalCostsDAO：数据访问
    /// </summary>
    public partial class MedicalCostsDAO : DAOBase
    {
        public MedicalCostsDAO(ISession session) : base(session) { }
    }
}

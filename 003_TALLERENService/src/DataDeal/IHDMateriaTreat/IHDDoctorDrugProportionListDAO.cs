using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDoctorDrugProportionListDAO：数据访问
    /// </summary>
    public partial class IHDDoctorDrugProportionListDAO : DAOBase
    {
        public IHDDoctorDrugProportionListDAO(ISession session) : base(session) { }
    }
}

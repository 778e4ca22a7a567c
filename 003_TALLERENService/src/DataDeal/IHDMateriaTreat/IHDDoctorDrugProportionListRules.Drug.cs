using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class IHDDoctorDrugProportionListRules
    {
        public IHDDoctorDrugProportionListRules(ISession session) : this(new IHDDoctorDrugProportionListDAO(session)) { }

        /// <summary>
        /// 医生药品比例，科室必填
        /// </summary>
        public int SearchDoctorDrugProportion(IHDDoctorDrugProportionQry clsQry, ref IHDDoctorDrugProportionList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDoctorDrugProportionQry");
            m_clsValidate.CheckRequired(clsQry.strDeptCode, "clsDoctorDrugProportionQry.strDeptCode");
            m_clsValidate.CheckRequired(clsList, "clsListDoctorDrugProportion");
            return m_clsDAO.SearchDoctorDrugProportion(clsQry, ref clsList);
        }
    }
}

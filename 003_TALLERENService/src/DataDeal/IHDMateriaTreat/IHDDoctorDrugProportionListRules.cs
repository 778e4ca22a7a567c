/*
 * Checks the query, then its department code, then the result list, and passes them to the DAO
 * unchanged.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDoctorDrugProportionListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDDoctorDrugProportionListRules : RulesBase<IHDDoctorDrugProportionListDAO, IHDDoctorDrugProportionListValidate>
    {
        public IHDDoctorDrugProportionListRules(IHDDoctorDrugProportionListDAO clsDAO) : base(clsDAO) { }

        public IHDDoctorDrugProportionListRules(ISession session) : this(new IHDDoctorDrugProportionListDAO(session)) { }

        /// <summary>
        /// 医生药品比例，科室必填
        /// </summary>
        public int SearchDoctorDrugProportion(IHDDoctorDrugProportionQry clsQry, ref IHDDoctorDrugProportionList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDoctorDrugProportionQry");
            // dtFrom and dtTo are not checked and go straight in as the inclusive range bounds.
            m_clsValidate.CheckRequired(clsQry.strDeptCode, "clsDoctorDrugProportionQry.strDeptCode");
            m_clsValidate.CheckRequired(clsList, "clsListDoctorDrugProportion");
            return m_clsDAO.SearchDoctorDrugProportion(clsQry, ref clsList);
        }
    }
}

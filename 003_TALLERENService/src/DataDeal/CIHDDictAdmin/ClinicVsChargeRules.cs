/*
 * Passes clinic-to-charge searches straight to ClinicVsChargeDAO. A null class or an empty item
 * code drops that filter in the DAO.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ClinicVsChargeRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ClinicVsChargeRules : RulesBase<ClinicVsChargeDAO, ClinicVsChargeValidate>
    {
        public ClinicVsChargeRules(ClinicVsChargeDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 诊疗项目对照的收费项目，类别为空、代码为空时不作条件
        /// </summary>
        public int SearchClinicCharge(char? chClinicClass, string strItemCode, ref IHDRISClinicVSChargeList clsListClinicCharge)
        {
            // No CheckRequired runs here. The list goes to the DAO by value, and the DAO fills
            // that same object.
            return m_clsDAO.SearchClinicCharge(chClinicClass, strItemCode, clsListClinicCharge);
        }
    }
}

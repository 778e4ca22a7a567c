/*
 * Checks the clinic item code and the output list with CheckRequired, and passes the clinic item
 * class, an enum value, on as is. IHDClinicVSChargeDAO then fills the list and its count is
 * returned.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicVSChargeRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDClinicVSChargeRules : RulesBase<IHDClinicVSChargeDAO, IHDClinicVSChargeValidate>
    {
        public IHDClinicVSChargeRules(IHDClinicVSChargeDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 诊疗项目对照的收费项目，诊疗项目代码必填
        /// </summary>
        public int GetClinicVSCharge(IHDEnumClinicItemClass eClinicItemClass, string strClinicItemCode, ref IHDClinicVSChargeList clsListClinicVSCharge)
        {
            m_clsValidate.CheckRequired(strClinicItemCode, "strClinicItemCode");
            m_clsValidate.CheckRequired(clsListClinicVSCharge, "clsListClinicVSCharge");
            return m_clsDAO.GetClinicVSCharge(eClinicItemClass, strClinicItemCode, ref clsListClinicVSCharge);
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class IHDClinicVSChargeRules
    {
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

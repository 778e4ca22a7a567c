using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class ClinicVsChargeRules
    {
        /// <summary>
        /// 诊疗项目对照的收费项目，类别为空、代码为空时不作条件
        /// </summary>
        public int SearchClinicCharge(char? chClinicClass, string strItemCode, ref IHDRISClinicVSChargeList clsListClinicCharge)
        {
            return m_clsDAO.SearchClinicCharge(chClinicClass, strItemCode, clsListClinicCharge);
        }
    }
}

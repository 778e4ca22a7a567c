using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class IHDNurseMealListRules
    {
        /// <summary>
        /// 病区病人的膳食（病区必填）
        /// </summary>
        public int GetAllPatientMeal(string strWardCode, ref IHDNurseMealList list)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(list, "clsListNurseMealList");
            return m_clsDAO.GetAllPatientMeal(strWardCode, ref list);
        }
    }
}

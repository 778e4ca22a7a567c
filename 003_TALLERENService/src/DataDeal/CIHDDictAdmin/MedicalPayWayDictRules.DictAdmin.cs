using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class MedicalPayWayDictRules
    {
        /// <summary>
        /// 医疗付款方式字典
        /// </summary>
        public int GetMedicalPayWayDictList(ref IHDMedicalPayWayList clsListMedicalPayWay)
        {
            m_clsValidate.CheckRequired(clsListMedicalPayWay, "clsListMedicalPayWay");
            return m_clsDAO.GetMedicalPayWayDictList(ref clsListMedicalPayWay);
        }
    }
}

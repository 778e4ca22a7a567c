using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class PatientStatusDictRules
    {
        /// <summary>
        /// 病情状态字典
        /// </summary>
        public int GetPatientStatusList(ref IHDPatientStatusList clsListPatientStatus)
        {
            m_clsValidate.CheckRequired(clsListPatientStatus, "clsListPatientStatus");
            return m_clsDAO.GetPatientStatusList(ref clsListPatientStatus);
        }
    }
}

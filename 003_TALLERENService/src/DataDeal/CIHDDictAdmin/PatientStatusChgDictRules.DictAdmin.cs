using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class PatientStatusChgDictRules
    {
        /// <summary>
        /// 病人状态变化字典
        /// </summary>
        public int GetPatStatusChgList(ref IHDPatStatusChgList clsListPatStatusChg)
        {
            m_clsValidate.CheckRequired(clsListPatStatusChg, "clsListPatStatusChg");
            return m_clsDAO.GetPatStatusChgList(ref clsListPatStatusChg);
        }
    }
}

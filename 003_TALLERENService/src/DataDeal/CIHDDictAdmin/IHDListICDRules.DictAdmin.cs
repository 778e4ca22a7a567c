using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IHDListICDRules
    {
        /// <summary>
        /// 新旧 ICD 编码对照
        /// </summary>
        public int GetICDInfo(ref IHDICDList clsListICD)
        {
            m_clsValidate.CheckRequired(clsListICD, "clsListICD");
            return m_clsDAO.GetICDInfo(ref clsListICD);
        }
    }
}

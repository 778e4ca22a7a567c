using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class PatientClassDictRules
    {
        /// <summary>
        /// 病人类型字典
        /// </summary>
        public int GetPatClassList(ref IHDPatClassList clsListPatClass)
        {
            m_clsValidate.CheckRequired(clsListPatClass, "clsListPatClass");
            return m_clsDAO.GetPatClassList(ref clsListPatClass);
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class NursingClassDictRules
    {
        /// <summary>
        /// 护理等级字典
        /// </summary>
        public int GetNursingClassList(ref IHDNursingClassList clsListNursingClass)
        {
            m_clsValidate.CheckRequired(clsListNursingClass, "clsListNursingClass");
            return m_clsDAO.GetNursingClassList(ref clsListNursingClass);
        }
    }
}

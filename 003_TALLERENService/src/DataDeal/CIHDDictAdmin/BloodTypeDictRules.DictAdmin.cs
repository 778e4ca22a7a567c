using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BloodTypeDictRules
    {
        /// <summary>
        /// 血型字典
        /// </summary>
        public int GetBloodTypeList(ref IHDBloodTypeList clsListBloodType)
        {
            m_clsValidate.CheckRequired(clsListBloodType, "clsListBloodType");
            return m_clsDAO.GetBloodTypeList(ref clsListBloodType);
        }
    }
}

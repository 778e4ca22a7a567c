using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BedApprovedTypeDictRules
    {
        /// <summary>
        /// 床位编制类型字典
        /// </summary>
        public int GetBedApprovedTypeList(ref IHDBedApprovedTypeList clsListBedApprovedType)
        {
            m_clsValidate.CheckRequired(clsListBedApprovedType, "clsListBedApprovedType");
            return m_clsDAO.GetBedApprovedTypeList(ref clsListBedApprovedType);
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BedTypeDictRules
    {
        /// <summary>
        /// 床位类型字典
        /// </summary>
        public int GetBedTypeList(ref IHDBedTypeList clsListBedType)
        {
            m_clsValidate.CheckRequired(clsListBedType, "clsListBedType");
            return m_clsDAO.GetBedTypeList(ref clsListBedType);
        }
    }
}

/*
 * Validates the bed type list with CheckRequired before BedTypeDictDAO fills it. The list object
 * stays the caller's, and the DAO's result is returned unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BedTypeDictRules : RulesBase<BedTypeDictDAO, BedTypeDictValidate>
    {
        public BedTypeDictRules(BedTypeDictDAO clsDAO) : base(clsDAO) { }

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

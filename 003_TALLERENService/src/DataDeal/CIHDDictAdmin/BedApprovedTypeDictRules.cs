/*
 * Rule layer for the bed approved-type dictionary query. The list goes through CheckRequired from
 * the shared validator, then the same reference goes by ref to the DAO, and the DAO's return value
 * is handed back unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedApprovedTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BedApprovedTypeDictRules : RulesBase<BedApprovedTypeDictDAO, BedApprovedTypeDictValidate>
    {
        public BedApprovedTypeDictRules(BedApprovedTypeDictDAO clsDAO) : base(clsDAO) { }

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

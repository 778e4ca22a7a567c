/*
 * Checks the blood type list with CheckRequired before BloodTypeDictDAO fills it by ref, and
 * returns whatever the DAO returns. The list the caller passed is the one that gets filled.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BloodTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BloodTypeDictRules : RulesBase<BloodTypeDictDAO, BloodTypeDictValidate>
    {
        public BloodTypeDictRules(BloodTypeDictDAO clsDAO) : base(clsDAO) { }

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

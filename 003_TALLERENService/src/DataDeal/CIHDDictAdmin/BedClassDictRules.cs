/*
 * Checks the bed class list with CheckRequired, then lets BedClassDictDAO fill that same object by
 * ref. The DAO's result is returned to the caller unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BedClassDictRules : RulesBase<BedClassDictDAO, BedClassDictValidate>
    {
        public BedClassDictRules(BedClassDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 床位等级字典
        /// </summary>
        public int GetBedClassList(ref IHDBedClassList clsListBedClass)
        {
            m_clsValidate.CheckRequired(clsListBedClass, "clsListBedClass");
            return m_clsDAO.GetBedClassList(ref clsListBedClass);
        }
    }
}

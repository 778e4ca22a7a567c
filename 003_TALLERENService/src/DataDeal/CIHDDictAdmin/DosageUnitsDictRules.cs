/*
 * Puts an argument check in front of each DosageUnitsDictDAO load and returns the DAO's count.
 * Both methods need only the target list.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DosageUnitsDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DosageUnitsDictRules : RulesBase<DosageUnitsDictDAO, DosageUnitsDictValidate>
    {
        public DosageUnitsDictRules(DosageUnitsDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 剂量单位字典
        /// </summary>
        public int GetDosageUnitList(ref IHDDosageUnitList clsListDosageUnit)
        {
            m_clsValidate.CheckRequired(clsListDosageUnit, "clsListDosageUnit");
            return m_clsDAO.GetDosageUnitList(ref clsListDosageUnit);
        }

        /// <summary>
        /// 全部剂量单位
        /// </summary>
        public int GetDosageUnit(ref IHDDosageUnitList list)
        {
            // A failed check here reports the list under the name clsListDosageUnit, the same name
            // the other method uses.
            m_clsValidate.CheckRequired(list, "clsListDosageUnit");
            return m_clsDAO.GetDosageUnit(ref list);
        }
    }
}

/*
 * Checks the item code, then passes the class lookup to LabItemVsClassDAO and returns its result
 * unchanged.
 */
namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabItemVsClassRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LabItemVsClassRules : RulesBase<LabItemVsClassDAO, LabItemVsClassValidate>
    {
        public LabItemVsClassRules(LabItemVsClassDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检验项目的指标归类：项目编码必填
        /// </summary>
        public int GetItemClassByItemCode(string strItemCode, ref string strItemClass)
        {
            // strItemClass is not checked; it keeps the caller's value if the DAO finds no row.
            m_clsValidate.CheckRequired(strItemCode, "strItemCode");
            return m_clsDAO.GetItemClassByItemCode(strItemCode, ref strItemClass);
        }
    }
}

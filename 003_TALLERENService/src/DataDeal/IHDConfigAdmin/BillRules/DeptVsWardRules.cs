/*
 * Checks arguments before mapping a department to its ward, or a ward to its departments, through
 * DeptVsWardDAO.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin.BillRules
{
    /// <summary>
    /// DeptVsWardRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DeptVsWardRules : RulesBase<DeptVsWardDAO, DeptVsWardValidate>
    {
        public DeptVsWardRules(DeptVsWardDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 科室所在的病区，科室必填
        /// </summary>
        public int GetWardCodeByDeptCode(string strDeptCode, ref string strWardCode)
        {
            // Only the department code is checked; strWardCode is the output and isn't checked.
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            return m_clsDAO.GetWardCodeByDeptCode(strDeptCode, ref strWardCode);
        }

        /// <summary>
        /// 病区对应的科室，病区必填
        /// </summary>
        public int GetDeptCodeByWardCode(string strWardCode, ref IHDStrGroupCodeList strListDeptCode)
        {
            // A ward can map to several departments, so the result is a list, which must be given
            // for the DAO to fill.
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(strListDeptCode, "strListDeptCode");
            return m_clsDAO.GetDeptCodeByWardCode(strWardCode, ref strListDeptCode);
        }
    }
}

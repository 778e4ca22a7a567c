/*
 * Requires a department and a result list through CheckRequired, then lets the DAO fill the list
 * with that department's lab sheets and return the count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// LabSheetMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LabSheetMasterRules : RulesBase<LabSheetMasterDAO, LabSheetMasterValidate>
    {
        public LabSheetMasterRules(LabSheetMasterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 化验单，科室必填
        /// </summary>
        public int GetLabSheetList(string strDeptID, ref IHDLabSheetList clsListLabSheet)
        {
            m_clsValidate.CheckRequired(strDeptID, "strDeptID");
            m_clsValidate.CheckRequired(clsListLabSheet, "clsListLabSheet");
            return m_clsDAO.GetLabSheetList(strDeptID, ref clsListLabSheet);
        }
    }
}

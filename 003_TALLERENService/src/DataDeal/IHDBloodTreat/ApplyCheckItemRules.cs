/*
 * Guards blood-test result operations for an apply number. Each public method checks its required
 * inputs through m_clsValidate, then hands the same arguments to the ApplyCheckItemDAO and passes
 * the DAO's count straight back. Insert, update and merge share CheckBloodTest, so the three
 * demand the same fields. Delete needs only the apply number, and the list read needs both the
 * query and the list to fill.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// ApplyCheckItemRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ApplyCheckItemRules : RulesBase<ApplyCheckItemDAO, ApplyCheckItemValidate>
    {
        public ApplyCheckItemRules(ApplyCheckItemDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检查项目字典（全部）及其结果，返回项目数
        /// </summary>
        public int GetPatBloodTestAllList(IHDBloodTestQry clsBloodTestQry, ref IHDPatBloodTestList clsList)
        {
            // Both the query and the caller's list are checked before the DAO runs. The list is
            // passed on by ref, so whether the caller's reference is kept or replaced is up to the
            // DAO.
            m_clsValidate.CheckRequired(clsBloodTestQry, "clsBloodTestQry");
            m_clsValidate.CheckRequired(clsList, "clsListBloodTest");
            return m_clsDAO.GetPatBloodTestAllList(clsBloodTestQry, ref clsList);
        }

        /// <summary>
        /// 插入用血验单结果（申请单编号、检查项目必填）
        /// </summary>
        public int InsertPatBloodTest(IHDPatBloodTest clsPatBloodTest)
        {
            CheckBloodTest(clsPatBloodTest);
            return m_clsDAO.InsertPatBloodTest(clsPatBloodTest);
        }

        /// <summary>
        /// 改写用血验单结果（申请单编号、检查项目必填），返回改动的行数
        /// </summary>
        public int UpdatePatBloodTest(IHDPatBloodTest clsPatBloodTest)
        {
            CheckBloodTest(clsPatBloodTest);
            return m_clsDAO.UpdatePatBloodTest(clsPatBloodTest);
        }

        /// <summary>
        /// 合并用血验单结果（申请单编号、检查项目必填）
        /// </summary>
        public int MergePatBloodTest(IHDPatBloodTest clsPatBloodTest)
        {
            CheckBloodTest(clsPatBloodTest);
            return m_clsDAO.MergePatBloodTest(clsPatBloodTest);
        }

        /// <summary>
        /// 删除申请单的用血验单结果（编号必填）
        /// </summary>
        public int DeletePatBloodTest(string strApplyNum)
        {
            m_clsValidate.CheckRequired(strApplyNum, "strApplyNum");
            return m_clsDAO.DeletePatBloodTest(strApplyNum);
        }

        /// <summary>
        /// The object itself is checked before its fields are read. The apply number plus check
        /// name form the required pair for insert, update and merge alike, so changing this changes
        /// all three.
        /// </summary>
        private void CheckBloodTest(IHDPatBloodTest clsPatBloodTest)
        {
            m_clsValidate.CheckRequired(clsPatBloodTest, "clsPatBloodTest");
            m_clsValidate.CheckRequired(clsPatBloodTest.strApplyNum, "strApplyNum");
            m_clsValidate.CheckRequired(clsPatBloodTest.strCheckName, "strCheckName");
        }
    }
}

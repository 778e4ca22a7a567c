namespace DataDeal.IHDSystemPolicy
{
    public partial class SystemPolicyRule
    {
        /// <summary>
        /// 检查项目是否计价（策略 EXAM_BILLING，0 为不计价）
        /// </summary>
        public int GetExamBilling(ref int nExamBilling)
        {
            return m_clsDAO.GetIntPolicy("EXAM_BILLING", ref nExamBilling);
        }

        /// <summary>
        /// 检验项目是否计价（策略 LAB_TEST_BILLING，0 为不计价）
        /// </summary>
        public int GetLabTestBilling(ref int nLabTestBilling)
        {
            return m_clsDAO.GetIntPolicy("LAB_TEST_BILLING", ref nLabTestBilling);
        }
    }
}

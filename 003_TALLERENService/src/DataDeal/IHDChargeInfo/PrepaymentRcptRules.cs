/*
 * Checks the patient ID, then passes the prepayment total lookup to PrepaymentRcptDAO and returns
 * its count and amount unchanged.
 */
namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// PrepaymentRcptRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PrepaymentRcptRules : RulesBase<PrepaymentRcptDAO, PrepaymentRcptValidate>
    {
        public PrepaymentRcptRules(PrepaymentRcptDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人预交金合计，病人ID必填
        /// </summary>
        public int GetPrepaymentRcptAmount(string strPatientID, ref double dAmount)
        {
            // dAmount is not checked or touched here; its value comes only from the DAO.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetPrepaymentRcptAmount(strPatientID, ref dAmount);
        }
    }
}

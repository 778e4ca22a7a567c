namespace DataDeal.IHDChargeInfo
{
    public partial class PrepaymentRcptRules
    {
        /// <summary>
        /// 病人预交金合计，病人ID必填
        /// </summary>
        public int GetPrepaymentRcptAmount(string strPatientID, ref double dAmount)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetPrepaymentRcptAmount(strPatientID, ref dAmount);
        }
    }
}

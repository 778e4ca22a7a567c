namespace DataDeal.IHDChargeInfo
{
    public partial class InpBillDetailRules
    {
        /// <summary>
        /// 病人本次住院的费用合计，病人ID必填
        /// </summary>
        public int GetInpBillSum(string strPatientID, int nVisitID, ref double dCosts, ref double dCharges)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetInpBillSum(strPatientID, nVisitID, ref dCosts, ref dCharges);
        }
    }
}

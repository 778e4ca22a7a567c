namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalRules
    {
        /// <summary>
        /// 在院病人的预交金与费用总额：病人ID必填
        /// </summary>
        public int GetPrepayments(string strPatientId, int nVisitId, ref double? dPrepayments, ref double? dTotalCharge)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.GetPrepayments(strPatientId, nVisitId, ref dPrepayments, ref dTotalCharge);
        }
    }
}

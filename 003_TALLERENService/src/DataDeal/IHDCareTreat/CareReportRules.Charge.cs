namespace DataDeal.IHDCareTreat
{
    public partial class CareReportRules
    {
        /// <summary>
        /// 最大费用项目序号，病人ID必填
        /// </summary>
        public int GetMaxItemNo(string strPatientId, int nVisitId, ref int nNo)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.GetMaxItemNo(strPatientId, nVisitId, ref nNo);
        }
    }
}

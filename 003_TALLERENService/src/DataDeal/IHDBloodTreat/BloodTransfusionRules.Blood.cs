using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    public partial class BloodTransfusionRules
    {
        /// <summary>
        /// 一次住院的输血情况（病人ID必填），返回查到的行数
        /// </summary>
        public int GetBloodTransfusion(string strPatientID, int nVisitID, ref IHDBloodTransfusion clsBloodTransfusion)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatID");
            return m_clsDAO.GetBloodTransfusion(strPatientID, nVisitID, ref clsBloodTransfusion);
        }
    }
}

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

        /// <summary>
        /// 删除一次住院的输血情况（病人ID必填），返回删除的行数
        /// </summary>
        public int DeleteBloodTransfusion(string strPatientID, int nVisitID)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeleteBloodTransfusion(strPatientID, nVisitID);
        }

        /// <summary>
        /// 插入输血情况（病人ID、就诊次必填），返回插入的行数
        /// </summary>
        public int InsertBloodTransfusion(IHDBloodTransfusion clsBloodTransfusion)
        {
            m_clsValidate.CheckRequired(clsBloodTransfusion, "clsBloodTransfusion");
            m_clsValidate.CheckRequired(clsBloodTransfusion.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsBloodTransfusion.nVisitId, "nVisitId");
            return m_clsDAO.InsertBloodTransfusion(clsBloodTransfusion);
        }
    }
}

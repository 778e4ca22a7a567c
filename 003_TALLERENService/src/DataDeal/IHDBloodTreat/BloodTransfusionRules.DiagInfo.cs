using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    public partial class BloodTransfusionRules
    {
        /// <summary>
        /// 删除病人就诊的输血反应记录，病人ID必填
        /// </summary>
        public int DeleteBloodTransfusion(string strPatientID, int nVisitID)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeleteBloodTransfusion(strPatientID, nVisitID);
        }

        /// <summary>
        /// 插入输血反应记录，病人ID、就诊ID必填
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

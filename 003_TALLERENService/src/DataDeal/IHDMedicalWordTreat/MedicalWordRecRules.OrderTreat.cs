using TALLEREN.DataModel;

namespace DataDeal.IHDMedicalWordTreat
{
    public partial class MedicalWordRecRules
    {
        /// <summary>
        /// 病人最大的医疗文书记录号（病人ID、就诊次必填）
        /// </summary>
        public int FetchMaxMedicalWordRecNo(IHDMedicalWordRec c)
        {
            m_clsValidate.CheckRequired(c, "clsMedicalWordRec");
            m_clsValidate.CheckRequired(c.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(c.nVisitID, "nVisitID");
            return m_clsDAO.FetchMaxMedicalWordRecNo(c);
        }

        /// <summary>
        /// 查医疗文书记录（病人ID必填）
        /// </summary>
        public int GetMedicalWordRecList(IHDMedicalWordRecQry q, ref IHDMedicalWordRecList list)
        {
            m_clsValidate.CheckRequired(q, "clsMedicalWordRecQry");
            m_clsValidate.CheckRequired(q.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(list, "lstMedicalWordRec");
            return m_clsDAO.GetMedicalWordRecList(q, ref list);
        }

        /// <summary>
        /// 插入医疗文书记录（病人ID、就诊次、记录号必填）
        /// </summary>
        public int InsertMedicalWordRec(IHDMedicalWordRec c)
        {
            m_clsValidate.CheckRequired(c, "clsMedicalWordRec");
            m_clsValidate.CheckRequired(c.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(c.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(c.nRecNo, "nRecNo");
            return m_clsDAO.InsertMedicalWordRec(c);
        }
    }
}

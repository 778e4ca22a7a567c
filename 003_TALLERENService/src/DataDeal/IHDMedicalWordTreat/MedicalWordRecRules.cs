/*
 * Guards each MedicalWordRecDAO call with required-field checks before the DAO runs: the record or
 * query object, the patient ID, and, where the SQL needs them, the visit number and record number.
 * The only constructor takes a DAO, so the caller must build MedicalWordRecDAO on its session
 * first.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDMedicalWordTreat
{
    /// <summary>
    /// MedicalWordRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MedicalWordRecRules : RulesBase<MedicalWordRecDAO, MedicalWordRecValidate>
    {
        public MedicalWordRecRules(MedicalWordRecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人最大的医疗文书记录号（病人ID、就诊次必填）
        /// </summary>
        public int FetchMaxMedicalWordRecNo(IHDMedicalWordRec clsMedicalWordRec)
        {
            m_clsValidate.CheckRequired(clsMedicalWordRec, "clsMedicalWordRec");
            m_clsValidate.CheckRequired(clsMedicalWordRec.strPatientID, "strPatientID");
            // FetchMaxMedicalWordRecNo binds both patient_id and visit_id, so both are checked
            // here.
            m_clsValidate.CheckRequired(clsMedicalWordRec.nVisitID, "nVisitID");
            return m_clsDAO.FetchMaxMedicalWordRecNo(clsMedicalWordRec);
        }

        /// <summary>
        /// 查医疗文书记录（病人ID必填）
        /// </summary>
        public int GetMedicalWordRecList(IHDMedicalWordRecQry clsMedicalWordRecQry, ref IHDMedicalWordRecList list)
        {
            m_clsValidate.CheckRequired(clsMedicalWordRecQry, "clsMedicalWordRecQry");
            // Only the patient ID is required because it is the one condition the DAO always adds;
            // the visit, title, record number and date stay optional.
            m_clsValidate.CheckRequired(clsMedicalWordRecQry.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(list, "lstMedicalWordRec");
            return m_clsDAO.GetMedicalWordRecList(clsMedicalWordRecQry, ref list);
        }

        /// <summary>
        /// 插入医疗文书记录（病人ID、就诊次、记录号必填）
        /// </summary>
        public int InsertMedicalWordRec(IHDMedicalWordRec clsMedicalWordRec)
        {
            m_clsValidate.CheckRequired(clsMedicalWordRec, "clsMedicalWordRec");
            m_clsValidate.CheckRequired(clsMedicalWordRec.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsMedicalWordRec.nVisitID, "nVisitID");
            // rec_no is not generated on insert, so it has to arrive already filled in.
            m_clsValidate.CheckRequired(clsMedicalWordRec.nRecNo, "nRecNo");
            return m_clsDAO.InsertMedicalWordRec(clsMedicalWordRec);
        }
    }
}

/*
 * Validates medical-record index calls and forwards them to MrIndexDAO, returning the rows found
 * or changed.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrIndexRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MrIndexRule : RulesBase<MrIndexDAO, MrIndexValidater>, IMrIndexRule
    {
        public MrIndexRule(MrIndexDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由 DAO 与校验对象建立
        /// </summary>
        public MrIndexRule(MrIndexDAO clsDAO, MrIndexValidater clsValidate) : base(clsDAO)
        {
            // The given validator replaces the base one once the base constructor has run.
            SetValidate(clsValidate);
        }

        /// <summary>
        /// 插入病案索引，病人ID、就诊ID必填
        /// </summary>
        public int InsertMrIndex(IHDMRIndex clsMRIndex)
        {
            m_clsValidate.CheckRequired(clsMRIndex, "clsMRIndex");
            m_clsValidate.CheckRequired(clsMRIndex.strPatientID, "strPatientID");
            // nVistiID is checked along with the patient ID, since the two together key the row.
            m_clsValidate.CheckRequired(clsMRIndex.nVistiID, "nVistiID");
            return m_clsDAO.InsertMrIndex(clsMRIndex);
        }

        /// <summary>
        /// 病人就诊的病案状态，病人ID必填；返回找到的行数
        /// </summary>
        public int GetMRIndexStatus(string strPatientID, int nVisitID, ref IHDEnumMRIndexStatus? eMRIndexStatus)
        {
            // Only the patient ID is checked; any visit number goes to the query as an exact
            // match.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // The caller should set eMRIndexStatus, for example to null, before the call, because
            // it is left unchanged when the count is 0.
            return m_clsDAO.GetMRIndexStatus(strPatientID, nVisitID, ref eMRIndexStatus);
        }

        /// <summary>
        /// 设病人就诊的病案状态与提交医生，病人ID必填；返回改动行数
        /// </summary>
        public int UpdateMRIndexStatus(string strPatientID, int nVisitID, string strSubmitDoctorID, IHDEnumMRIndexStatus eMRIndexStatus)
        {
            // The status and the submitting doctor are both written, so a null doctor is passed on
            // as it is.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.UpdateMRIndexStatus(strPatientID, nVisitID, strSubmitDoctorID, eMRIndexStatus);
        }
    }
}

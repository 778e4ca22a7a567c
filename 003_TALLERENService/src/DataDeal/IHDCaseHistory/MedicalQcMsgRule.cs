/*
 * Validates quality-feedback updates before MedicalQcMsgDAO runs them: the object and its three
 * key fields are checked, while the other fields may stay null to keep the stored values.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MedicalQcMsgRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MedicalQcMsgRule : RulesBase<MedicalQcMsgDAO, MedicalQcMsgValidater>, IMedicalQcMsgRule
    {
        public MedicalQcMsgRule(MedicalQcMsgDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由 DAO 与校验对象建立
        /// </summary>
        public MedicalQcMsgRule(MedicalQcMsgDAO clsDAO, MedicalQcMsgValidater clsValidate) : base(clsDAO)
        {
            // The given validator replaces the base one after construction, so the checks below
            // use it.
            SetValidate(clsValidate);
        }

        /// <summary>
        /// 更新病案质量反馈（按病人、就诊、反馈代码及给出的发出时间），前三项必填；未给的项保持原值
        /// </summary>
        public int UpdateMedicalQCMSG(IHDMedicalQCMSG clsMedicalQCMSG)
        {
            // The object is checked first; the three fields after it form the update's WHERE
            // clause.
            m_clsValidate.CheckRequired(clsMedicalQCMSG, "clsMedicalQCMSG");
            m_clsValidate.CheckRequired(clsMedicalQCMSG.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsMedicalQCMSG.nVisitId, "nVisitId");
            m_clsValidate.CheckRequired(clsMedicalQCMSG.strQCMSGCode, "strQCMSGCode");
            // The issue time stays optional; when it is null the DAO updates every matching
            // message, whatever its issue time.
            return m_clsDAO.UpdateMedicalQCMSG(clsMedicalQCMSG);
        }
    }
}

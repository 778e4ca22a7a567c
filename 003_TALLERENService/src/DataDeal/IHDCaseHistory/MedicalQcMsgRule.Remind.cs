using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 病案质量反馈规则接口
    /// </summary>
    public partial interface IMedicalQcMsgRule
    {
        int UpdateMedicalQCMSG(IHDMedicalQCMSG clsMedicalQCMSG);
    }

    public partial class MedicalQcMsgRule : IMedicalQcMsgRule
    {
        /// <summary>
        /// 由 DAO 与校验对象建立
        /// </summary>
        public MedicalQcMsgRule(MedicalQcMsgDAO clsDAO, MedicalQcMsgValidater clsValidate) : base(clsDAO)
        {
            SetValidate(clsValidate);
        }

        /// <summary>
        /// 更新病案质量反馈（按病人、就诊、反馈代码及给出的发出时间），前三项必填；未给的项保持原值
        /// </summary>
        public int UpdateMedicalQCMSG(IHDMedicalQCMSG clsMedicalQCMSG)
        {
            m_clsValidate.CheckRequired(clsMedicalQCMSG, "clsMedicalQCMSG");
            m_clsValidate.CheckRequired(clsMedicalQCMSG.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsMedicalQCMSG.nVisitId, "nVisitId");
            m_clsValidate.CheckRequired(clsMedicalQCMSG.strQCMSGCode, "strQCMSGCode");
            return m_clsDAO.UpdateMedicalQCMSG(clsMedicalQCMSG);
        }
    }
}

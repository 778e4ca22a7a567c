/*
 * Requires a doctor ID and a target list before passing both to PatMRReportDAO and returning its
 * row count unchanged. The interface constructor casts to the concrete DAO, so other
 * implementations of that interface fail at construction.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// PatMRReportRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatMRReportRule : RulesBase<PatMRReportDAO, PatMRReportValidate>, IPatMRReportRule
    {
        public PatMRReportRule(PatMRReportDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由接口形式的 DAO 建立
        /// </summary>
        public PatMRReportRule(IPatMRReportDAO clsDAO) : base((PatMRReportDAO)clsDAO) { }

        /// <summary>
        /// 医生经治的已出院病人病案，医生必填
        /// </summary>
        public int GetDischargedPatMR(string strDoctorID, ref IHDDischargedMRlist clsListDischargedMR)
        {
            // The doctor is required because both DAO queries compare it with = against a bound
            // parameter, and a null there matches no rows.
            m_clsValidate.CheckRequired(strDoctorID, "strDoctorID");
            m_clsValidate.CheckRequired(clsListDischargedMR, "clsListDischargedMR");
            return m_clsDAO.GetDischargedPatMR(strDoctorID, ref clsListDischargedMR);
        }

        /// <summary>
        /// 转出未分床的在院病人病案，医生必填
        /// </summary>
        public int GetUnArrangedInHospitalPatMR(string strDoctorID, ref IHDUnArrangedInHospitalPatMRList clsListUnArrangedInHospitalPatMR)
        {
            m_clsValidate.CheckRequired(strDoctorID, "strDoctorID");
            m_clsValidate.CheckRequired(clsListUnArrangedInHospitalPatMR, "clsListUnArrangedInHospitalPatMR");
            return m_clsDAO.GetUnArrangedInHospitalPatMR(strDoctorID, ref clsListUnArrangedInHospitalPatMR);
        }
    }
}

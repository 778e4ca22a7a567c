/*
 * Passes the ECG queue calls to EcgExamDataDAO. Fetching needs no input, while a status change
 * requires the exam number and accepts any status value.
 */
namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// EcgExamDataRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class EcgExamDataRules : RulesBase<EcgExamDataDAO, EcgExamDataValidate>
    {
        public EcgExamDataRules(EcgExamDataDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 待处理的心电图检查号
        /// </summary>
        public int GetEcgExamData(ref string strExamNo)
        {
            return m_clsDAO.GetEcgExamData(ref strExamNo);
        }

        /// <summary>
        /// 改心电图检查的处理状态，检查号必填
        /// </summary>
        public int UpdateEcgExamData(string strExamNo, int nStatus)
        {
            m_clsValidate.CheckRequired(strExamNo, "strExamNo");
            return m_clsDAO.UpdateEcgExamData(strExamNo, nStatus);
        }
    }
}

/*
 * Checks a list of outpatient medical records and inserts them one by one through OutpMrDAO,
 * adding up the row count each insert reports.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpMrRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutpMrRules : RulesBase<OutpMrDAO, OutpMrValidate>
    {
        public OutpMrRules(OutpMrDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 插入一组门诊病历：每份的病人ID、就诊日期、就诊号必填；返回插入的行数
        /// </summary>
        public int InsertOutpMRs(IHDOutpMRList clsListOutpMR)
        {
            m_clsValidate.CheckRequired(clsListOutpMR, "clsListOutpMR");
            int nRut = 0;
            // Each record is checked just before its own insert, so records earlier in the list
            // have already gone to the DAO when a later one is checked. An empty list returns 0.
            foreach (IHDOutpMR clsOutpMR in clsListOutpMR)
            {
                m_clsValidate.CheckRequired(clsOutpMR.strPatientID, "clsOutpMR.strPatientID");
                m_clsValidate.CheckRequired(clsOutpMR.dtVisitDate, "clsOutpMR.dtVisitDate");
                m_clsValidate.CheckRequired(clsOutpMR.nVisitNO, "clsOutpMR.nVisitNO");
                nRut += m_clsDAO.InsertOutpMR(clsOutpMR);
            }
            return nRut;
        }
    }
}

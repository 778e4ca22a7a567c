/*
 * Inserts a list of comparisons one row at a time and deletes a visit's comparisons, checking IDs
 * first and returning the DAO's row counts.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagInfo
{
    /// <summary>
    /// DiagComparingRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DiagComparingRules : RulesBase<DiagComparingDAO, DiagComparingValidate>
    {
        public DiagComparingRules(DiagComparingDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 插入病理生理对照列表，每项病人ID、就诊ID必填，返回插入的行数
        /// </summary>
        public int InsertPatDiagComparing(IHDPatDiagCompList clsListPatDiagComp)
        {
            m_clsValidate.CheckRequired(clsListPatDiagComp, "clsListPatDiagComp");
            int nCount = 0;
            // Each item is checked just before its own insert rather than all up front, so items
            // ahead of one that fails the check have already been sent; an empty list returns 0.
            foreach (IHDPatDiagComp clsPatDiagComp in clsListPatDiagComp)
            {
                m_clsValidate.CheckRequired(clsPatDiagComp.strPatientID, "strPatientID");
                m_clsValidate.CheckRequired(clsPatDiagComp.nVisitID, "nVisitID");
                nCount += m_clsDAO.InsertPatDiagComparing(clsPatDiagComp);
            }
            return nCount;
        }

        /// <summary>
        /// 删除病人就诊的病理生理对照，病人ID必填
        /// </summary>
        public int DeletePatDiagComp(string strPatID, int nVisitID)
        {
            // Only the patient ID is checked; the visit ID goes through as given.
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            return m_clsDAO.DeletePatDiagComp(strPatID, nVisitID);
        }
    }
}

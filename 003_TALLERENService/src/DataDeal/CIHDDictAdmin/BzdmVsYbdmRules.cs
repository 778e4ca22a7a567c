/*
 * Guards the two code-mapping queries. The string arguments the SQL filters on, and the output
 * list, go through CheckRequired before the matching BzdmVsYbdmDAO method runs. The DAO's result
 * is returned unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BzdmVsYbdmRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BzdmVsYbdmRules : RulesBase<BzdmVsYbdmDAO, BzdmVsYbdmValidate>
    {
        public BzdmVsYbdmRules(BzdmVsYbdmDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 院内代码与医保代码对照，病人ID、费别必填
        /// </summary>
        public int GetHospToMIList(string strPatientID, int nVisitID, string strChargeType, ref IHDBZDM_VS_YBDMList clsList)
        {
            // nVisitID is an int and is not checked, so 0 or a negative value goes to the subquery
            // as given and matches only bill rows carrying that visit_id.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            m_clsValidate.CheckRequired(clsList, "clsListHospToMI");
            return m_clsDAO.GetHospToMIList(strPatientID, nVisitID, strChargeType, ref clsList);
        }

        /// <summary>
        /// 医保项目对码，费别与药品编码必填
        /// </summary>
        public int GetBZDMList(string strChargeType, string strDrugCode, ref IHDBZDMVSYBDMList clsBZDMVSYBDMList)
        {
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            m_clsValidate.CheckRequired(clsBZDMVSYBDMList, "clsBZDMVSYBDMList");
            return m_clsDAO.GetBZDMList(strChargeType, strDrugCode, ref clsBZDMVSYBDMList);
        }
    }
}

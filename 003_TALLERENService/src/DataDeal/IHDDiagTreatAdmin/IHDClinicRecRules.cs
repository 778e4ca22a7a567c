/*
 * Guards IHDClinicRecDAO.GetClinicRecords. CheckRequired runs on both the query object and the
 * target list. The DAO call and its result then pass straight through, with the list still passed
 * by ref.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDClinicRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDClinicRecRules : RulesBase<IHDClinicRecDAO, IHDClinicRecValidate>
    {
        public IHDClinicRecRules(IHDClinicRecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 就诊记录查询，查询对象必填
        /// </summary>
        public int GetClinicRecords(IHDClinicRecQry clsClinicRecQry, ref IHDClinicRecList clsListClinicRec)
        {
            m_clsValidate.CheckRequired(clsClinicRecQry, "clsClinicRecQry");
            m_clsValidate.CheckRequired(clsListClinicRec, "clsListClinicRec");
            return m_clsDAO.GetClinicRecords(clsClinicRecQry, ref clsListClinicRec);
        }
    }
}

/*
 * Stands between callers and OperationReportDAO, which is built on the same session. The search
 * call runs the validator's CheckRequired on both arguments, then passes them unchanged to the DAO
 * and returns the DAO's int.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationReportRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OperationReportRules : RulesBase<OperationReportDAO, OperationReportValidate>
    {
        public OperationReportRules(OperationReportDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public OperationReportRules(ISession session) : this(new OperationReportDAO(session)) { }

        /// <summary>
        /// 手术资料（查询条件必填），返回查到的行数
        /// </summary>
        public int SearchOperationReport(IHDOperationReportQry clsQry, ref IHDOperationReportList clsList)
        {
            // Only the query object and the list are checked. The individual filter fields may
            // still be null, and the DAO treats a null field as no filter.
            m_clsValidate.CheckRequired(clsQry, "clsOperationReportQry");
            m_clsValidate.CheckRequired(clsList, "clsListOperationReport");
            return m_clsDAO.SearchOperationReport(clsQry, ref clsList);
        }
    }
}

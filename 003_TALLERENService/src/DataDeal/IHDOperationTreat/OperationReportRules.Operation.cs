using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationReportRules
    {
        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public OperationReportRules(ISession session) : this(new OperationReportDAO(session)) { }

        /// <summary>
        /// 手术资料（查询条件必填），返回查到的行数
        /// </summary>
        public int SearchOperationReport(IHDOperationReportQry clsQry, ref IHDOperationReportList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsOperationReportQry");
            m_clsValidate.CheckRequired(clsList, "clsListOperationReport");
            return m_clsDAO.SearchOperationReport(clsQry, ref clsList);
        }
    }
}

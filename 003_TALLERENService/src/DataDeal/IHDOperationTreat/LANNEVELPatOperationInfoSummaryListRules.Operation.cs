using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class LANNEVELPatOperationInfoSummaryListRules
    {
        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public LANNEVELPatOperationInfoSummaryListRules(ISession session) : this(new LANNEVELPatOperationInfoSummaryListDAO(session)) { }

        /// <summary>
        /// 一次住院的手术摘要（病人ID必填），返回查到的行数
        /// </summary>
        public int GetPatOperInfoSummary(string strPatientID, int nVisitID, ref IHDPatOperationInfoSummaryList clsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatID");
            m_clsValidate.CheckRequired(clsList, "clsListPatOperationInfoSummary");
            return m_clsDAO.GetPatOperInfoSummary(strPatientID, nVisitID, ref clsList);
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class AdtLogRules
    {
        /// <summary>
        /// 插入病人状态变化日志（病人ID、就诊次、动作必填）
        /// </summary>
        public int InsertPatAdtLog(IHDPatAdtLog c)
        {
            m_clsValidate.CheckRequired(c, "clsPatADTLog");
            m_clsValidate.CheckRequired(c.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(c.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(c.eAction, "eAction");
            return m_clsDAO.InsertPatAdtLog(c);
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class AdtLogRules
    {
        /// <summary>
        /// 插入出入转日志：病人ID与动作必填
        /// </summary>
        public int InsertPatAdtLog(IHDPatAdtLog clsAdtLog)
        {
            m_clsValidate.CheckRequired(clsAdtLog, "clsAdtLog");
            m_clsValidate.CheckRequired(clsAdtLog.strPatientID, "clsAdtLog.strPatientID");
            m_clsValidate.CheckRequired(clsAdtLog.eAction, "clsAdtLog.eAction");
            return m_clsDAO.InsertPatAdtLog(clsAdtLog);
        }
    }
}

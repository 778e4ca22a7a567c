/*
 * Requires a patient ID before ActIndexDAO imports that patient's examinations into the activity
 * index, and returns the DAO's result unchanged.
 */
namespace DataDeal.IHDEventIndex
{
    /// <summary>
    /// ActIndexRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ActIndexRules : RulesBase<ActIndexDAO, ActIndexValidate>
    {
        public ActIndexRules(ActIndexDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 导入病人的历史检查到活动索引，病人ID必填
        /// </summary>
        public int ImportHistoryData(string strPatientID)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.ImportHistoryData(strPatientID);
        }
    }
}

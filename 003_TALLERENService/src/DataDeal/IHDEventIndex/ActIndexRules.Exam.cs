namespace DataDeal.IHDEventIndex
{
    public partial class ActIndexRules
    {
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

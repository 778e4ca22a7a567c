using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    public partial class EmrTimelineDictRules
    {
        /// <summary>
        /// 病程文书时间轴：文档类型ID以 strEMRTypeID 开头的项（为空时全部）
        /// </summary>
        public int GetEMRTimeLine(string strEMRTypeID, ref IHDTimeLineList clsListTimeLine)
        {
            m_clsValidate.CheckRequired(clsListTimeLine, "clsListTimeLine");
            return m_clsDAO.GetEMRTimeLine(strEMRTypeID, ref clsListTimeLine);
        }
    }
}

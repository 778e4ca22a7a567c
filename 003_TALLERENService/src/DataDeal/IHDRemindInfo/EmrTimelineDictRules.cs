/*
 * Checks that the timeline list is given, then forwards the type-ID prefix to EmrTimelineDictDAO.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// EmrTimelineDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class EmrTimelineDictRules : RulesBase<EmrTimelineDictDAO, EmrTimelineDictValidate>
    {
        public EmrTimelineDictRules(EmrTimelineDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病程文书时间轴：文档类型ID以 strEMRTypeID 开头的项（为空时全部）
        /// </summary>
        public int GetEMRTimeLine(string strEMRTypeID, ref IHDTimeLineList clsListTimeLine)
        {
            // strEMRTypeID is left unchecked; the DAO turns null into a match-all pattern.
            m_clsValidate.CheckRequired(clsListTimeLine, "clsListTimeLine");
            return m_clsDAO.GetEMRTimeLine(strEMRTypeID, ref clsListTimeLine);
        }
    }
}

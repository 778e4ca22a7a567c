/*
 * Reads timeline entries for medical record document types from emr_timeline_dict by type-ID
 * prefix, mapping each row to an IHDTimeLine.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// EmrTimelineDictDAO：数据访问
    /// </summary>
    public class EmrTimelineDictDAO : DAOBase
    {
        public EmrTimelineDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 文档类型ID以给定值开头的时间轴项，按类型ID排序
        /// </summary>
        public int GetEMRTimeLine(string strEMRTypeID, ref IHDTimeLineList clsList)
        {
            // The prefix becomes a LIKE pattern: "12" gives "12%", which matches 12 and 1201. null
            // gives "%", which matches every non-null emr_type_id.
            return Fill(clsList, Sql("SELECT * FROM emr_timeline_dict WHERE emr_type_id LIKE :prefix ORDER BY emr_type_id")
                .SetParam("prefix", (strEMRTypeID ?? "") + "%"), clsRow =>
            {
                IHDTimeLine clsTimeLine = new IHDTimeLine();
                clsTimeLine.strEMRTypeID = ReadString(clsRow, "emr_type_id");
                clsTimeLine.strEMRTypeName = ReadString(clsRow, "emr_type_name");
                clsTimeLine.nEMRRecTimeLine = ReadInt(clsRow, "emr_rec_time_line");
                clsTimeLine.strDescription = ReadString(clsRow, "description");
                return clsTimeLine;
            });
        }
    }
}

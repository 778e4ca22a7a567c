using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    public partial class EmrTimelineDictDAO
    {
        /// <summary>
        /// 文档类型ID以给定值开头的时间轴项，按类型ID排序
        /// </summary>
        public int GetEMRTimeLine(string strEMRTypeID, ref IHDTimeLineList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM emr_timeline_dict WHERE emr_type_id LIKE :prefix ORDER BY emr_type_id")
                .P("prefix", (strEMRTypeID ?? "") + "%"), r =>
            {
                IHDTimeLine c = new IHDTimeLine();
                c.strEMRTypeID = S(r, "emr_type_id");
                c.strEMRTypeName = S(r, "emr_type_name");
                c.nEMRRecTimeLine = N(r, "emr_rec_time_line");
                c.strDescription = S(r, "description");
                return c;
            });
        }
    }
}

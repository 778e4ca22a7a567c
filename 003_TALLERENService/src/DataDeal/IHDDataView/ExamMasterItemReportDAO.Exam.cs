using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    public partial class ExamMasterItemReportDAO
    {
        /// <summary>
        /// 检查报告（检查号，报告号未填不作条件）；报告标志值非空时只取该数据类型的报告
        /// </summary>
        public int GetExamMasterItemReportList(IHDExamMasterItemReportQry clsQry, string strReportFlagValue, IHDExamMasterItemReportList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM exam_master_item_report WHERE exam_no = :exam_no");
            if (clsQry.lReportNo != null) sb.Append(" AND report_no = :report_no");
            if (!string.IsNullOrEmpty(strReportFlagValue)) sb.Append(" AND data_type = :data_type");
            ISQLQuery q = Sql(sb.Append(" ORDER BY report_no").ToString()).P("exam_no", clsQry.strExamNo);
            if (clsQry.lReportNo != null) q.P("report_no", clsQry.lReportNo);
            if (!string.IsNullOrEmpty(strReportFlagValue)) q.P("data_type", strReportFlagValue);
            return Fill(clsList, q, r => new IHDExamMasterItemReport
            {
                lReportNo = L(r, "report_no"),
                strExamNo = S(r, "exam_no"),
                strExamPara = S(r, "exam_para"),
                strDescription = S(r, "description"),
                strImpression = S(r, "impression"),
                strRecommendation = S(r, "recommendation"),
                bIsAbnormal = V(r, "is_abnormal") == null ? (bool?)null : System.Convert.ToBoolean(V(r, "is_abnormal")),
                strMemo = S(r, "memo"),
                strDataType = S(r, "data_type"),
                strFirstMediaType = S(r, "first_media_type"),
                strFirstPath = S(r, "first_path"),
                strSecondMediaType = S(r, "second_media_type"),
                strSecondPath = S(r, "second_path")
            });
        }
    }
}

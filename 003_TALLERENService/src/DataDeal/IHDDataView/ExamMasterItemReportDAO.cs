/*
 * Lists the reports of one exam from exam_master_item_report ordered by report number, optionally
 * narrowed to one report number and one data type, mapping each row into the caller's list.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemReportDAO：数据访问
    /// </summary>
    public class ExamMasterItemReportDAO : DAOBase
    {
        public ExamMasterItemReportDAO(ISession session) : base(session) { }

        /// <summary>
        /// 检查报告（检查号，报告号未填不作条件）；报告标志值非空时只取该数据类型的报告
        /// </summary>
        public int GetExamMasterItemReportList(IHDExamMasterItemReportQry clsQry, string strReportFlagValue, IHDExamMasterItemReportList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM exam_master_item_report WHERE exam_no = :exam_no");
            if (clsQry.lReportNo != null)
            {
                sb.Append(" AND report_no = :report_no");
            }
            // An empty flag value counts as absent, unlike the report number, which is skipped
            // only when null. Example: flag "" and lReportNo 3 give WHERE exam_no = :exam_no AND
            // report_no = :report_no.
            if (!string.IsNullOrEmpty(strReportFlagValue))
            {
                sb.Append(" AND data_type = :data_type");
            }
            // The exam number is bound unconditionally because the base clause always names it;
            // the optional bindings below must repeat the tests above exactly.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY report_no").ToString()).SetParam("exam_no", clsQry.strExamNo);
            if (clsQry.lReportNo != null)
            {
                clsQuery.SetParam("report_no", clsQry.lReportNo);
            }
            if (!string.IsNullOrEmpty(strReportFlagValue))
            {
                clsQuery.SetParam("data_type", strReportFlagValue);
            }
            // is_abnormal becomes null when the column is null, otherwise Convert.ToBoolean turns
            // it into true or false, so a numeric 1 gives true and 0 false.
            return Fill(clsList, clsQuery, clsRow => new IHDExamMasterItemReport
            {
                lReportNo = ReadLong(clsRow, "report_no"),
                strExamNo = ReadString(clsRow, "exam_no"),
                strExamPara = ReadString(clsRow, "exam_para"),
                strDescription = ReadString(clsRow, "description"),
                strImpression = ReadString(clsRow, "impression"),
                strRecommendation = ReadString(clsRow, "recommendation"),
                bIsAbnormal = ReadValue(clsRow, "is_abnormal") == null ? (bool?)null : System.Convert.ToBoolean(ReadValue(clsRow, "is_abnormal")),
                strMemo = ReadString(clsRow, "memo"),
                strDataType = ReadString(clsRow, "data_type"),
                strFirstMediaType = ReadString(clsRow, "first_media_type"),
                strFirstPath = ReadString(clsRow, "first_path"),
                strSecondMediaType = ReadString(clsRow, "second_media_type"),
                strSecondPath = ReadString(clsRow, "second_path")
            });
        }
    }
}

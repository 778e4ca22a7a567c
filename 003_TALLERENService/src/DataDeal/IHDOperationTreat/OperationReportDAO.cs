/*
 * Builds one query over operation_report whose filters depend on which fields of the query object
 * are set. It hands the query, the caller's list and a row-to-IHDOperationReport mapping to Fill,
 * and returns Fill's int. The SQL text and the parameter values are produced in two separate
 * passes over the same four null checks, so the two passes must stay in step.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationReportDAO：数据访问
    /// </summary>
    public class OperationReportDAO : DAOBase
    {
        public OperationReportDAO(ISession session) : base(session) { }

        /// <summary>
        /// 手术资料（查询条件中为空者不作条件），按项目序号排序
        /// </summary>
        public int SearchOperationReport(IHDOperationReportQry clsOperationReportQry, ref IHDOperationReportList clsList)
        {
            // The always-true "1 = 1" lets every optional filter be appended as " AND ...",
            // whichever subset is present. With no field set, the query reads the whole table.
            StringBuilder sb = new StringBuilder("SELECT * FROM operation_report WHERE 1 = 1");
            if (clsOperationReportQry.strOperationNo != null)
            {
                sb.Append(" AND operation_no = :operation_no");
            }
            if (clsOperationReportQry.nItemNo != null)
            {
                sb.Append(" AND item_no = :item_no");
            }
            if (clsOperationReportQry.strDocumentType != null)
            {
                sb.Append(" AND document_type = :document_type");
            }
            if (clsOperationReportQry.strFilterScheduleId != null)
            {
                sb.Append(" AND filter_schedule_id = :filter_schedule_id");
            }
            // Sorting goes after all filters. Example: with only strOperationNo and
            // strDocumentType set, the text ends "WHERE 1 = 1 AND operation_no = :operation_no AND
            // document_type = :document_type ORDER BY operation_no, item_no".
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY operation_no, item_no").ToString());
            // Binds values only for the placeholders appended above. A condition changed in one
            // pass but not the other leaves a placeholder without a value, or binds a name the
            // text lacks.
            if (clsOperationReportQry.strOperationNo != null)
            {
                clsQuery.SetParam("operation_no", clsOperationReportQry.strOperationNo);
            }
            if (clsOperationReportQry.nItemNo != null)
            {
                clsQuery.SetParam("item_no", clsOperationReportQry.nItemNo);
            }
            if (clsOperationReportQry.strDocumentType != null)
            {
                clsQuery.SetParam("document_type", clsOperationReportQry.strDocumentType);
            }
            if (clsOperationReportQry.strFilterScheduleId != null)
            {
                clsQuery.SetParam("filter_schedule_id", clsOperationReportQry.strFilterScheduleId);
            }
            // Columns are read by name, so every name here must exist in operation_report. Any
            // column left out of this mapping is fetched by SELECT * but ignored.
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDOperationReport clsOperationReport = new IHDOperationReport();
                clsOperationReport.strOperationNo = ReadString(clsRow, "operation_no");
                clsOperationReport.nItemNo = ReadInt(clsRow, "item_no");
                clsOperationReport.strDocumentType = ReadString(clsRow, "document_type");
                clsOperationReport.strFirstMediaName = ReadString(clsRow, "first_media_name");
                clsOperationReport.strFirstPath = ReadString(clsRow, "first_path");
                clsOperationReport.strSecondMediaName = ReadString(clsRow, "second_media_name");
                clsOperationReport.strSecondPath = ReadString(clsRow, "second_path");
                clsOperationReport.strDataType = ReadString(clsRow, "data_type");
                clsOperationReport.strFilterScheduleId = ReadString(clsRow, "filter_schedule_id");
                return clsOperationReport;
            });
        }
    }
}

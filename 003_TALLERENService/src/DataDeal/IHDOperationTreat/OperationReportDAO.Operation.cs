using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationReportDAO
    {
        /// <summary>
        /// 手术资料（查询条件中为空者不作条件），按项目序号排序
        /// </summary>
        public int SearchOperationReport(IHDOperationReportQry q, ref IHDOperationReportList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM operation_report WHERE 1 = 1");
            if (q.strOperationNo != null) sb.Append(" AND operation_no = :operation_no");
            if (q.nItemNo != null) sb.Append(" AND item_no = :item_no");
            if (q.strDocumentType != null) sb.Append(" AND document_type = :document_type");
            if (q.strFilterScheduleId != null) sb.Append(" AND filter_schedule_id = :filter_schedule_id");
            ISQLQuery s = Sql(sb.Append(" ORDER BY operation_no, item_no").ToString());
            if (q.strOperationNo != null) s.P("operation_no", q.strOperationNo);
            if (q.nItemNo != null) s.P("item_no", q.nItemNo);
            if (q.strDocumentType != null) s.P("document_type", q.strDocumentType);
            if (q.strFilterScheduleId != null) s.P("filter_schedule_id", q.strFilterScheduleId);
            return Fill(clsList, s, r =>
            {
                IHDOperationReport c = new IHDOperationReport();
                c.strOperationNo = S(r, "operation_no");
                c.nItemNo = N(r, "item_no");
                c.strDocumentType = S(r, "document_type");
                c.strFirstMediaName = S(r, "first_media_name");
                c.strFirstPath = S(r, "first_path");
                c.strSecondMediaName = S(r, "second_media_name");
                c.strSecondPath = S(r, "second_path");
                c.strDataType = S(r, "data_type");
                c.strFilterScheduleId = S(r, "filter_schedule_id");
                return c;
            });
        }
    }
}

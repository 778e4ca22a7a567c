using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCareTreat
{
    public partial class CareReportDAO
    {
        /// <summary>
        /// 诊断回访报告（病人ID，其余未填的不作条件），按住院次数、项目序号排序
        /// </summary>
        public int SearchCareReport(IHDCareReportQry clsQry, IHDCareReportList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM care_report WHERE patient_id = :patient_id");
            if (clsQry.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (clsQry.nItemNo != null) sb.Append(" AND item_no = :item_no");
            if (clsQry.strDocumentType != null) sb.Append(" AND document_type = :document_type");
            if (clsQry.strDocumentIdentify != null) sb.Append(" AND document_identify = :document_identify");
            ISQLQuery q = Sql(sb.Append(" ORDER BY visit_id, item_no").ToString()).P("patient_id", clsQry.strPatientID);
            if (clsQry.nVisitID != null) q.P("visit_id", clsQry.nVisitID);
            if (clsQry.nItemNo != null) q.P("item_no", clsQry.nItemNo);
            if (clsQry.strDocumentType != null) q.P("document_type", clsQry.strDocumentType);
            if (clsQry.strDocumentIdentify != null) q.P("document_identify", clsQry.strDocumentIdentify);
            return Fill(clsList, q, r => new IHDCareReport
            {
                strPatientID = S(r, "patient_id"),
                nVisitID = N(r, "visit_id"),
                nItemNo = N(r, "item_no"),
                strDocumentType = S(r, "document_type"),
                strFirstMediaName = S(r, "first_media_name"),
                strFirstPath = S(r, "first_path"),
                strSecondMediaName = S(r, "second_media_name"),
                strSecondPath = S(r, "second_path"),
                strDataType = S(r, "data_type"),
                strDocumentIdentify = S(r, "document_identify")
            });
        }
    }
}

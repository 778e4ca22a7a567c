/*
 * Runs two read-only queries. One finds the highest inp_bill_detail item number for a patient
 * visit; the other searches care_report with a WHERE clause that grows with each filled query
 * field. The search builds its SQL text first, binds the values under the same conditions, then
 * maps each row onto an IHDCareReport.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCareTreat
{
    /// <summary>
    /// CareReportDAO：数据访问
    /// </summary>
    public class CareReportDAO : DAOBase
    {
        public CareReportDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人一次住院的最大费用项目序号（无明细为 0）
        /// </summary>
        public int GetMaxItemNo(string strPatientId, int nVisitId, ref int nNo)
        {
            // COALESCE turns the MAX of no rows into 0, so Convert.ToInt32 never sees a null. For
            // example, item numbers 1, 2 and 5 give 5, and no detail rows give 0. The return is a
            // fixed 1; the answer travels in nNo.
            nNo = System.Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(item_no), 0) FROM inp_bill_detail WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId)));
            return 1;
        }

        /// <summary>
        /// 诊断回访报告（病人ID，其余未填的不作条件），按住院次数、项目序号排序
        /// </summary>
        public int SearchCareReport(IHDCareReportQry clsQry, IHDCareReportList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM care_report WHERE patient_id = :patient_id");
            // A null field means no filter. An empty string is not null, so strDocumentType ""
            // still adds document_type = ''. The patient ID is always a condition.
            if (clsQry.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsQry.nItemNo != null)
            {
                sb.Append(" AND item_no = :item_no");
            }
            if (clsQry.strDocumentType != null)
            {
                sb.Append(" AND document_type = :document_type");
            }
            if (clsQry.strDocumentIdentify != null)
            {
                sb.Append(" AND document_identify = :document_identify");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY visit_id, item_no").ToString()).SetParam("patient_id", clsQry.strPatientID);
            // These checks must match the ones above one for one, so every placeholder in the text
            // gets a value and no value is bound without its placeholder.
            if (clsQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsQry.nVisitID);
            }
            if (clsQry.nItemNo != null)
            {
                clsQuery.SetParam("item_no", clsQry.nItemNo);
            }
            if (clsQry.strDocumentType != null)
            {
                clsQuery.SetParam("document_type", clsQry.strDocumentType);
            }
            if (clsQry.strDocumentIdentify != null)
            {
                clsQuery.SetParam("document_identify", clsQry.strDocumentIdentify);
            }
            return Fill(clsList, clsQuery, clsRow => new IHDCareReport
            {
                strPatientID = ReadString(clsRow, "patient_id"),
                nVisitID = ReadInt(clsRow, "visit_id"),
                nItemNo = ReadInt(clsRow, "item_no"),
                strDocumentType = ReadString(clsRow, "document_type"),
                strFirstMediaName = ReadString(clsRow, "first_media_name"),
                strFirstPath = ReadString(clsRow, "first_path"),
                strSecondMediaName = ReadString(clsRow, "second_media_name"),
                strSecondPath = ReadString(clsRow, "second_path"),
                strDataType = ReadString(clsRow, "data_type"),
                strDocumentIdentify = ReadString(clsRow, "document_identify")
            });
        }
    }
}

using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    public partial class ExamMasterItemsDAO
    {
        /// <summary>
        /// 检查项目明细（检查号、病人ID、项目ID，未填的不作条件），按序列号排序
        /// </summary>
        public int GetExamMasterItemList(IHDExamMasterItemQry clsQry, IHDExamMasterItemsList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT serial_no, exam_no, exam_sub_class, exam_item, exam_item_code, patient_local_id, dicom_modality, device, scheduled_date,"
                + " notice, exam_date_time, report_date_time, technician, reporter, verifier, report_no, result_status, costs, item_id FROM exam_master_items WHERE 1 = 1");
            if (clsQry.strExamNo != null) sb.Append(" AND exam_no = :exam_no");
            if (clsQry.strPatientLocalID != null) sb.Append(" AND patient_local_id = :patient_local_id");
            if (clsQry.strItemID != null) sb.Append(" AND item_id = :item_id");
            ISQLQuery q = Sql(sb.Append(" ORDER BY serial_no").ToString());
            if (clsQry.strExamNo != null) q.P("exam_no", clsQry.strExamNo);
            if (clsQry.strPatientLocalID != null) q.P("patient_local_id", clsQry.strPatientLocalID);
            if (clsQry.strItemID != null) q.P("item_id", clsQry.strItemID);
            return Fill(clsList, q, r => new IHDExamMasterItems
            {
                lSerialNo = L(r, "serial_no"),
                strExamNo = S(r, "exam_no"),
                strExamSubClass = S(r, "exam_sub_class"),
                strExamItem = S(r, "exam_item"),
                strExamItemCode = S(r, "exam_item_code"),
                strPatientLocalID = S(r, "patient_local_id"),
                strDicomModality = S(r, "dicom_modality"),
                strDevice = S(r, "device"),
                dtScheduledDate = DT(r, "scheduled_date"),
                strNotice = S(r, "notice"),
                dtExamDateTime = DT(r, "exam_date_time"),
                dtReportDateTime = DT(r, "report_date_time"),
                strTechnician = S(r, "technician"),
                strReporter = S(r, "reporter"),
                strVerifier = S(r, "verifier"),
                lReportNo = L(r, "report_no"),
                eResultStatus = E<IHDEnumResultStatus>(r, "result_status"),
                dCosts = D(r, "costs"),
                strItemID = S(r, "item_id")
            });
        }
    }
}

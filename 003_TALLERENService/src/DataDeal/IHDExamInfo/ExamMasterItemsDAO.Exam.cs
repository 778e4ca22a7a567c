using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class ExamMasterItemsDAO
    {
        private const string SET = "exam_no = :exam_no, exam_sub_class = :exam_sub_class, exam_item = :exam_item, exam_item_code = :exam_item_code,"
            + " patient_local_id = :patient_local_id, dicom_modality = :dicom_modality, device = :device, scheduled_date = :scheduled_date, notice = :notice,"
            + " exam_date_time = :exam_date_time, report_date_time = :report_date_time, technician = :technician, reporter = :reporter, verifier = :verifier,"
            + " report_no = :report_no, result_status = :result_status, costs = :costs, item_id = :item_id";

        /// <summary>
        /// 设定检查项目明细各列的参数
        /// </summary>
        private static ISQLQuery Bind(ISQLQuery q, IHDExamMasterItems i)
        {
            return q.P("serial_no", i.lSerialNo).P("exam_no", i.strExamNo).P("exam_sub_class", i.strExamSubClass).P("exam_item", i.strExamItem)
                .P("exam_item_code", i.strExamItemCode).P("patient_local_id", i.strPatientLocalID).P("dicom_modality", i.strDicomModality)
                .P("device", i.strDevice).P("scheduled_date", i.dtScheduledDate).P("notice", i.strNotice).P("exam_date_time", i.dtExamDateTime)
                .P("report_date_time", i.dtReportDateTime).P("technician", i.strTechnician).P("reporter", i.strReporter).P("verifier", i.strVerifier)
                .P("report_no", i.lReportNo).P("result_status", i.eResultStatus).P("costs", i.dCosts).P("item_id", i.strItemID);
        }

        /// <summary>
        /// 新增检查项目明细
        /// </summary>
        public int InsertPatExamMasterItems(IHDExamMasterItems clsItem)
        {
            return Execute(Bind(Sql("INSERT INTO exam_master_items (serial_no, exam_no, exam_sub_class, exam_item, exam_item_code, patient_local_id, dicom_modality, device,"
                + " scheduled_date, notice, exam_date_time, report_date_time, technician, reporter, verifier, report_no, result_status, costs, item_id) VALUES"
                + " (:serial_no, :exam_no, :exam_sub_class, :exam_item, :exam_item_code, :patient_local_id, :dicom_modality, :device, :scheduled_date, :notice,"
                + " :exam_date_time, :report_date_time, :technician, :reporter, :verifier, :report_no, :result_status, :costs, :item_id)"), clsItem));
        }

        /// <summary>
        /// 按序列号改写检查项目明细
        /// </summary>
        public int UpdatePatExamMasterItems(IHDExamMasterItems clsItem)
        {
            return Execute(Bind(Sql("UPDATE exam_master_items SET " + SET + " WHERE serial_no = :serial_no"), clsItem));
        }

        /// <summary>
        /// 删除符合条件（检查号、项目ID、病人ID，未填的不作条件）的检查项目明细
        /// </summary>
        public int DeletePatExamMasterItems(IHDExamMasterItemQry clsItemQry)
        {
            StringBuilder sb = new StringBuilder("DELETE FROM exam_master_items WHERE exam_no = :exam_no");
            if (clsItemQry.strItemID != null) sb.Append(" AND item_id = :item_id");
            if (clsItemQry.strPatientLocalID != null) sb.Append(" AND patient_local_id = :patient_local_id");
            ISQLQuery q = Sql(sb.ToString()).P("exam_no", clsItemQry.strExamNo);
            if (clsItemQry.strItemID != null) q.P("item_id", clsItemQry.strItemID);
            if (clsItemQry.strPatientLocalID != null) q.P("patient_local_id", clsItemQry.strPatientLocalID);
            return Execute(q);
        }
    }
}

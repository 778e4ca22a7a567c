/*
 * Inserts, updates and deletes exam item detail rows in exam_master_items, where serial_no
 * identifies a row and exam_no ties it to an exam. A shared Bind fills the named parameters from
 * an IHDExamMasterItems for both INSERT and UPDATE, and the SET constant supplies the UPDATE's
 * assignments. Delete builds its WHERE clause at run time from whichever query fields are
 * non-null, always including exam_no. Serial numbers are not generated here: the caller supplies
 * lSerialNo, and ExamMasterItemReportDAO can draw one from a sequence.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterItemsDAO：数据访问
    /// </summary>
    public class ExamMasterItemsDAO : DAOBase
    {
        public ExamMasterItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// Holds the assignments for every column except serial_no, which is left out because it is
        /// the key in the UPDATE's WHERE clause. Each placeholder name must match one that Bind
        /// sets.
        /// </summary>
        private const string SET = "exam_no = :exam_no, exam_sub_class = :exam_sub_class, exam_item = :exam_item, exam_item_code = :exam_item_code,"
            + " patient_local_id = :patient_local_id, dicom_modality = :dicom_modality, device = :device, scheduled_date = :scheduled_date, notice = :notice,"
            + " exam_date_time = :exam_date_time, report_date_time = :report_date_time, technician = :technician, reporter = :reporter, verifier = :verifier,"
            + " report_no = :report_no, result_status = :result_status, costs = :costs, item_id = :item_id";

        /// <summary>
        /// 设定检查项目明细各列的参数
        /// </summary>
        private static ISQLQuery Bind(ISQLQuery clsQuery, IHDExamMasterItems clsExamMasterItems)
        {
            // Binds serial_no in addition to the names in SET, so the same chain serves both the
            // INSERT's VALUES list and the UPDATE's WHERE clause.
            return clsQuery.SetParam("serial_no", clsExamMasterItems.lSerialNo).SetParam("exam_no", clsExamMasterItems.strExamNo).SetParam("exam_sub_class", clsExamMasterItems.strExamSubClass).SetParam("exam_item", clsExamMasterItems.strExamItem)
                .SetParam("exam_item_code", clsExamMasterItems.strExamItemCode).SetParam("patient_local_id", clsExamMasterItems.strPatientLocalID).SetParam("dicom_modality", clsExamMasterItems.strDicomModality)
                .SetParam("device", clsExamMasterItems.strDevice).SetParam("scheduled_date", clsExamMasterItems.dtScheduledDate).SetParam("notice", clsExamMasterItems.strNotice).SetParam("exam_date_time", clsExamMasterItems.dtExamDateTime)
                .SetParam("report_date_time", clsExamMasterItems.dtReportDateTime).SetParam("technician", clsExamMasterItems.strTechnician).SetParam("reporter", clsExamMasterItems.strReporter).SetParam("verifier", clsExamMasterItems.strVerifier)
                .SetParam("report_no", clsExamMasterItems.lReportNo).SetParam("result_status", clsExamMasterItems.eResultStatus).SetParam("costs", clsExamMasterItems.dCosts).SetParam("item_id", clsExamMasterItems.strItemID);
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
            // Rewrites all the other columns of the row from clsItem, so any field left unset on
            // it overwrites the stored value.
            return Execute(Bind(Sql("UPDATE exam_master_items SET " + SET + " WHERE serial_no = :serial_no"), clsItem));
        }

        /// <summary>
        /// 删除符合条件（检查号、项目ID、病人ID，未填的不作条件）的检查项目明细
        /// </summary>
        public int DeletePatExamMasterItems(IHDExamMasterItemQry clsItemQry)
        {
            StringBuilder sb = new StringBuilder("DELETE FROM exam_master_items WHERE exam_no = :exam_no");
            // Only a null field skips its condition; any other value is matched exactly.
            if (clsItemQry.strItemID != null)
            {
                sb.Append(" AND item_id = :item_id");
            }
            if (clsItemQry.strPatientLocalID != null)
            {
                sb.Append(" AND patient_local_id = :patient_local_id");
            }
            // The parameters are set under the same null tests used to build the SQL, so each
            // placeholder in the text gets a value and no value is set for a placeholder that is
            // absent. For example, with strItemID "A1" and no patient ID, the text ends "WHERE
            // exam_no = :exam_no AND item_id = :item_id".
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("exam_no", clsItemQry.strExamNo);
            if (clsItemQry.strItemID != null)
            {
                clsQuery.SetParam("item_id", clsItemQry.strItemID);
            }
            if (clsItemQry.strPatientLocalID != null)
            {
                clsQuery.SetParam("patient_local_id", clsItemQry.strPatientLocalID);
            }
            // With only exam_no filled in, every detail row of that exam is deleted.
            return Execute(clsQuery);
        }
    }
}

/*
 * Lists exam item details from exam_master_items ordered by serial number, filtering on exam
 * number, local patient ID and item ID when each is non-null, and mapping each row to an
 * IHDExamMasterItems in the caller's list.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemsDAO：数据访问
    /// </summary>
    public class ExamMasterItemsDAO : DAOBase
    {
        public ExamMasterItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 检查项目明细（检查号、病人ID、项目ID，未填的不作条件），按序列号排序
        /// </summary>
        public int GetExamMasterItemList(IHDExamMasterItemQry clsQry, IHDExamMasterItemsList clsList)
        {
            // Columns are listed by name, so a property added to the mapper below needs its column
            // added here too, because only these columns come back.
            StringBuilder sb = new StringBuilder("SELECT serial_no, exam_no, exam_sub_class, exam_item, exam_item_code, patient_local_id, dicom_modality, device, scheduled_date,"
                + " notice, exam_date_time, report_date_time, technician, reporter, verifier, report_no, result_status, costs, item_id FROM exam_master_items WHERE 1 = 1");
            // Filters are added only for non-null fields, after WHERE 1 = 1 so each can begin with
            // AND; an empty string still filters. Example: only strItemID set gives WHERE 1 = 1
            // AND item_id = :item_id ORDER BY serial_no.
            if (clsQry.strExamNo != null)
            {
                sb.Append(" AND exam_no = :exam_no");
            }
            if (clsQry.strPatientLocalID != null)
            {
                sb.Append(" AND patient_local_id = :patient_local_id");
            }
            if (clsQry.strItemID != null)
            {
                sb.Append(" AND item_id = :item_id");
            }
            // The binding tests below repeat the three tests above; changing one without the other
            // leaves a placeholder unbound or binds a name not in the SQL.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY serial_no").ToString());
            if (clsQry.strExamNo != null)
            {
                clsQuery.SetParam("exam_no", clsQry.strExamNo);
            }
            if (clsQry.strPatientLocalID != null)
            {
                clsQuery.SetParam("patient_local_id", clsQry.strPatientLocalID);
            }
            if (clsQry.strItemID != null)
            {
                clsQuery.SetParam("item_id", clsQry.strItemID);
            }
            // Each property is read from the column of matching name; result_status goes through
            // ReadEnum into IHDEnumResultStatus and costs through ReadDouble.
            return Fill(clsList, clsQuery, clsRow => new IHDExamMasterItems
            {
                lSerialNo = ReadLong(clsRow, "serial_no"),
                strExamNo = ReadString(clsRow, "exam_no"),
                strExamSubClass = ReadString(clsRow, "exam_sub_class"),
                strExamItem = ReadString(clsRow, "exam_item"),
                strExamItemCode = ReadString(clsRow, "exam_item_code"),
                strPatientLocalID = ReadString(clsRow, "patient_local_id"),
                strDicomModality = ReadString(clsRow, "dicom_modality"),
                strDevice = ReadString(clsRow, "device"),
                dtScheduledDate = ReadDateTime(clsRow, "scheduled_date"),
                strNotice = ReadString(clsRow, "notice"),
                dtExamDateTime = ReadDateTime(clsRow, "exam_date_time"),
                dtReportDateTime = ReadDateTime(clsRow, "report_date_time"),
                strTechnician = ReadString(clsRow, "technician"),
                strReporter = ReadString(clsRow, "reporter"),
                strVerifier = ReadString(clsRow, "verifier"),
                lReportNo = ReadLong(clsRow, "report_no"),
                eResultStatus = ReadEnum<IHDEnumResultStatus>(clsRow, "result_status"),
                dCosts = ReadDouble(clsRow, "costs"),
                strItemID = ReadString(clsRow, "item_id")
            });
        }
    }
}

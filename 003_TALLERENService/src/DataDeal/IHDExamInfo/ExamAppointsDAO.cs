/*
 * Manages exam appointment requests in exam_appoints, a table that shares its columns with the
 * exam master record. It can insert a request, read one by exam number into an IHDPatExamOrder,
 * delete or count requests, and read or set a request's status. Status and patient source are
 * stored as character codes: writes wrap the text in ascii(), and the exam_master read uses chr().
 * The class also builds message lists from exam_master joined to current inpatients, applying each
 * filter only when it is given.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamAppointsDAO：数据访问
    /// </summary>
    public class ExamAppointsDAO : DAOBase
    {
        public ExamAppointsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 新增检查预约申请单（列同检查主记录）
        /// </summary>
        public int InsertPatExamAppoints(IHDPatExamMaster clsPatExamMaster)
        {
            // Both the column list and the placeholder list come from ExamMasterDAO.COLUMNS.
            // Prefixing ":" and replacing each ", " with ", :" turns "exam_no, patient_id" into
            // ":exam_no, :patient_id". This relies on the names being separated by exactly a comma
            // and a space. ExamMasterDAO.Bind binds the values from clsPatExamMaster.
            return Execute(ExamMasterDAO.Bind(Sql("INSERT INTO exam_appoints (" + ExamMasterDAO.COLUMNS + ") VALUES (:"
                + ExamMasterDAO.COLUMNS.Replace(", ", ", :") + ")"), clsPatExamMaster));
        }

        /// <summary>
        /// 检查号的预约申请单
        /// </summary>
        public int GetAppointInfoByExamNo(string strExamNo, ref IHDPatExamOrder clsPatExamOrder)
        {
            // Reads every row for the exam number but maps only the first one.
            IList<IDictionary> listRow = Select(Sql("SELECT * FROM exam_appoints WHERE exam_no = :exam_no").SetParam("exam_no", strExamNo));
            if (listRow.Count > 0)
            {
                IDictionary clsRow = listRow[0];
                // The caller's object is reused when one is given; otherwise a new one is created.
                // It is assigned back to the ref only when a row exists, so with no match
                // clsPatExamOrder keeps its original value and 0 is returned.
                IHDPatExamOrder clsExamOrder = clsPatExamOrder ?? new IHDPatExamOrder();
                clsExamOrder.strExamNo = ReadString(clsRow, "exam_no");
                clsExamOrder.ePriorityIndicator = ReadEnum<IHDEnumPatExamAppoPriIndi>(clsRow, "priority_indicator");
                clsExamOrder.strPatientID = ReadString(clsRow, "patient_id");
                clsExamOrder.nVisitID = ReadInt(clsRow, "visit_id");
                clsExamOrder.chLocalIDClass = ReadChar(clsRow, "local_id_class");
                clsExamOrder.strPatientLocalID = ReadString(clsRow, "patient_local_id");
                clsExamOrder.strChargeType = ReadString(clsRow, "charge_type");
                clsExamOrder.strMailingAddress = ReadString(clsRow, "mailing_address");
                clsExamOrder.strZipCode = ReadString(clsRow, "zip_code");
                clsExamOrder.strPhoneNumber = ReadString(clsRow, "phone_number");
                clsExamOrder.strExamClass = ReadString(clsRow, "exam_class");
                clsExamOrder.strExamSubClass = ReadString(clsRow, "exam_sub_class");
                clsExamOrder.strExamReason = ReadString(clsRow, "exam_reason");
                clsExamOrder.strClinSymp = ReadString(clsRow, "clin_symp");
                clsExamOrder.strPhysSign = ReadString(clsRow, "phys_sign");
                clsExamOrder.strRelevantLabTest = ReadString(clsRow, "relevant_lab_test");
                clsExamOrder.strRelevantDiag = ReadString(clsRow, "relevant_diag");
                clsExamOrder.strClinDiag = ReadString(clsRow, "clin_diag");
                clsExamOrder.eExamMode = ReadEnum<IHDEnumExamMode>(clsRow, "exam_mode");
                clsExamOrder.strExamGroup = ReadString(clsRow, "exam_group");
                clsExamOrder.strPerformedBy = ReadString(clsRow, "performed_by");
                clsExamOrder.ePatientSource = ReadEnum<IHDEnumPatientSource>(clsRow, "patient_source");
                clsExamOrder.strFacility = ReadString(clsRow, "facility");
                clsExamOrder.dtReqDateTime = ReadDateTime(clsRow, "req_date_time");
                clsExamOrder.strReqDept = ReadString(clsRow, "req_dept");
                clsExamOrder.strReqPhysician = ReadString(clsRow, "req_physician");
                clsExamOrder.strReqMemo = ReadString(clsRow, "req_memo");
                clsExamOrder.dtScheduledDate = ReadDateTime(clsRow, "scheduled_date");
                clsExamOrder.strNotice = ReadString(clsRow, "notice");
                clsExamOrder.dCosts = ReadDouble(clsRow, "costs");
                clsExamOrder.dCharges = ReadDouble(clsRow, "charges");
                clsExamOrder.strInpNo = ReadString(clsRow, "inp_no");
                clsExamOrder.strName = ReadString(clsRow, "name");
                clsExamOrder.strNamePhonetic = ReadString(clsRow, "name_phonetic");
                clsExamOrder.strSex = ReadString(clsRow, "sex");
                clsExamOrder.strBirthPlace = ReadString(clsRow, "birth_place");
                clsExamOrder.strIdentity = ReadString(clsRow, "identity");
                clsExamOrder.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
                clsExamOrder.nVisitNo = ReadInt(clsRow, "visit_no");
                clsExamOrder.dtVisitDate = ReadDateTime(clsRow, "visit_date");
                clsExamOrder.strTreatProcess = ReadString(clsRow, "treat_process");
                clsPatExamOrder = clsExamOrder;
            }
            return listRow.Count;
        }

        /// <summary>
        /// 删除检查号的预约申请单
        /// </summary>
        public int DeletePatExamAppoint(string strExamNo)
        {
            return Execute(Sql("DELETE FROM exam_appoints WHERE exam_no = :exam_no").SetParam("exam_no", strExamNo));
        }

        /// <summary>
        /// 检查号的预约申请单条数
        /// </summary>
        public int ExistExamAppoint(string strExamNo)
        {
            // Convert.ToInt32 accepts whichever integer type the driver returns for COUNT(*),
            // where a direct cast to int would fail on a boxed 64-bit value. A result of 0 means
            // no request exists.
            return System.Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM exam_appoints WHERE exam_no = :exam_no").SetParam("exam_no", strExamNo)));
        }

        /// <summary>
        /// 改预约申请单的状态（状态为一位字符码）
        /// </summary>
        public int UpdateExamAppointsStatus(string strExamNo, string strStatus)
        {
            // ascii() stores the code of the status's first character, so "A" is stored as 65.
            // SearchMessageInfoList turns the same kind of code back into text with chr().
            return Execute(Sql("UPDATE exam_appoints SET result_status = ascii(:status) WHERE exam_no = :exam_no").SetParam("status", strStatus).SetParam("exam_no", strExamNo));
        }

        /// <summary>
        /// 各检查号的预约申请单状态
        /// </summary>
        public int GetExamAppointStatusList(IHDExamNoList clsListExamNo, IHDExamResultStatusInfoList clsList)
        {
            // An empty list returns 0 without querying, because an IN list needs at least one
            // value. Only exam numbers that have a request produce entries, and they are sorted by
            // exam number rather than kept in input order.
            if (clsListExamNo.Count == 0)
            {
                return 0;
            }
            ISQLQuery clsQuery = Sql("SELECT exam_no, result_status FROM exam_appoints WHERE exam_no IN (:exam_nos) ORDER BY exam_no");
            clsQuery.SetParameterList("exam_nos", clsListExamNo);
            return Fill(clsList, clsQuery, clsRow => new IHDExamResultStatusInfo { strExamNo = ReadString(clsRow, "exam_no"), eResultStatus = ReadEnum<IHDEnumResultStatus>(clsRow, "result_status") });
        }

        /// <summary>
        /// 检查消息：检查主记录（病区、申请医生、预约时间、病人来源，未填的不作条件），状态为一位字符码
        /// </summary>
        internal int SearchMessageInfoList(IHDMessageQry clsQry, IHDMessageInfoList clsList)
        {
            // WHERE 1 = 1 lets each optional filter be appended with a leading AND. The LEFT JOIN
            // keeps exams of patients with no pats_in_hospital row. Once a ward code is given,
            // those rows drop out, because their ward_code is null.
            StringBuilder sb = new StringBuilder("SELECT m.exam_no, m.patient_id, m.name, m.exam_class, m.exam_sub_class, chr(m.result_status) AS status, m.scheduled_date"
                + " FROM exam_master m LEFT JOIN pats_in_hospital p ON p.patient_id = m.patient_id AND p.visit_id = m.visit_id WHERE 1 = 1");
            if (clsQry.strWardCode != null)
            {
                sb.Append(" AND p.ward_code = :ward_code");
            }
            if (clsQry.strstrDoctorName != null)
            {
                sb.Append(" AND m.req_physician = :doctor");
            }
            // Both date bounds are inclusive, and either one may be given alone.
            if (clsQry.dtStartDate != null)
            {
                sb.Append(" AND m.scheduled_date >= :start_date");
            }
            if (clsQry.dtEndDate != null)
            {
                sb.Append(" AND m.scheduled_date <= :end_date");
            }
            // Unlike the other filters, patient source is skipped when it is empty as well as when
            // it is null. When it is set, the code of its first character is compared, matching
            // how the column is stored.
            if (!string.IsNullOrEmpty(clsQry.strPatientSource))
            {
                sb.Append(" AND m.patient_source = ascii(:patient_source)");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY m.scheduled_date, m.exam_no").ToString());
            // The bindings repeat the same tests as the conditions above and must stay in step
            // with them. With no filters at all, every exam_master row is returned.
            if (clsQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsQry.strWardCode);
            }
            if (clsQry.strstrDoctorName != null)
            {
                clsQuery.SetParam("doctor", clsQry.strstrDoctorName);
            }
            if (clsQry.dtStartDate != null)
            {
                clsQuery.SetParam("start_date", clsQry.dtStartDate);
            }
            if (clsQry.dtEndDate != null)
            {
                clsQuery.SetParam("end_date", clsQry.dtEndDate);
            }
            if (!string.IsNullOrEmpty(clsQry.strPatientSource))
            {
                clsQuery.SetParam("patient_source", clsQry.strPatientSource);
            }
            // status arrives as text because of the chr() in the select list.
            return Fill(clsList, clsQuery, clsRow => new IHDMessageInfo
            {
                strExamNo = ReadString(clsRow, "exam_no"),
                strPatientId = ReadString(clsRow, "patient_id"),
                strPatientName = ReadString(clsRow, "name"),
                strExamClass = ReadString(clsRow, "exam_class"),
                strExamSubClass = ReadString(clsRow, "exam_sub_class"),
                strStatus = ReadString(clsRow, "status"),
                dtScheduledDate = ReadDateTime(clsRow, "scheduled_date")
            });
        }

        /// <summary>
        /// 医生的检查消息
        /// </summary>
        public int SearchDoctorMessageInfoList(IHDMessageQry clsQry, IHDMessageInfoList clsList)
        {
            // Delegates everything to SearchMessageInfoList. Any restriction to one doctor comes
            // from strstrDoctorName in clsQry.
            return SearchMessageInfoList(clsQry, clsList);
        }
    }
}

/*
 * Reads and writes exam master rows, one per exam number, through a single 51-name column list
 * that drives the SELECT, the INSERT placeholders and the UPDATE assignments. GetPatExamMaster
 * maps a row onto an IHDPatExamMaster and moves the patient columns into its clsPatBasicInfo. Bind
 * runs the same mapping the other way for both INSERT and UPDATE. The two status methods touch
 * only result_status: one changes it for a single exam number, and the other reads it for many
 * numbers at once into a list the caller supplies. Adding a column means extending COLUMNS, the
 * reader and Bind together.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterDAO：数据访问
    /// </summary>
    public class ExamMasterDAO : DAOBase
    {
        public ExamMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// Holds the column names, joined by a comma and a space. INSERT puts a colon after each ",
        /// ", so a name joined by a bare comma would get no placeholder colon. exam_no must stay in
        /// the list, because UPDATE drops it from the SET part by name and uses it as the key. The
        /// field is declared internal, so it can be reached from elsewhere in this assembly.
        /// </summary>
        internal const string COLUMNS = "exam_no, priority_indicator, local_id_class, patient_local_id, patient_id, visit_id, name, sex, date_of_birth, birth_place,"
            + " charge_type, identity, inp_no, mailing_address, zip_code, phone_number, name_phonetic, exam_class, exam_sub_class, spm_recved_date, exam_reason,"
            + " clin_symp, phys_sign, relevant_lab_test, relevant_diag, clin_diag, exam_mode, exam_group, device, performed_by, patient_source, facility,"
            + " req_date_time, req_dept, req_physician, req_memo, scheduled_date, notice, exam_date_time, report_date_time, technician, reporter, verifier,"
            + " result_status, costs, charges, charge_indicator, visit_date, visit_no, error_comment, treat_process";

        /// <summary>
        /// 检查主记录（按检查号）
        /// </summary>
        public int GetPatExamMaster(string strExamNo, ref IHDPatExamMaster clsPatExamMaster)
        {
            // Selects the listed columns for one exam number, which is bound as a parameter rather
            // than pasted into the SQL text.
            IList<IDictionary> listRow = Select(Sql("SELECT " + COLUMNS + " FROM exam_master WHERE exam_no = :exam_no").SetParam("exam_no", strExamNo));
            // With no row, the ref argument is left as the caller passed it and 0 is returned.
            // With several rows, only the first is mapped, but the full count is returned.
            if (listRow.Count > 0)
            {
                IDictionary clsRow = listRow[0];
                // A passed-in object is filled in place. A null argument gets a new
                // IHDPatExamMaster, which is handed back through the ref at the end.
                IHDPatExamMaster clsExamMaster = clsPatExamMaster ?? new IHDPatExamMaster();
                clsExamMaster.strExamNo = ReadString(clsRow, "exam_no");
                // Enum columns are read through ReadEnum with the target enum type; exam_mode,
                // patient_source and result_status are read the same way below.
                clsExamMaster.ePriorityIndicator = ReadEnum<IHDEnumPatExamAppoPriIndi>(clsRow, "priority_indicator");
                clsExamMaster.chLocalIDClass = ReadChar(clsRow, "local_id_class");
                clsExamMaster.strPatientLocalID = ReadString(clsRow, "patient_local_id");
                clsExamMaster.strPatientID = ReadString(clsRow, "patient_id");
                clsExamMaster.nVisitID = ReadInt(clsRow, "visit_id");
                // The patient columns go into the nested clsPatBasicInfo, which must already exist
                // on the object. The patient ID is copied there so both levels carry the same
                // value.
                clsExamMaster.clsPatBasicInfo.strPatientID = clsExamMaster.strPatientID;
                clsExamMaster.clsPatBasicInfo.strName = ReadString(clsRow, "name");
                clsExamMaster.clsPatBasicInfo.strSex = ReadString(clsRow, "sex");
                clsExamMaster.clsPatBasicInfo.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
                clsExamMaster.clsPatBasicInfo.strBirthPlace = ReadString(clsRow, "birth_place");
                clsExamMaster.clsPatBasicInfo.strChargeType = ReadString(clsRow, "charge_type");
                clsExamMaster.clsPatBasicInfo.strIdentity = ReadString(clsRow, "identity");
                clsExamMaster.clsPatBasicInfo.strInpNo = ReadString(clsRow, "inp_no");
                clsExamMaster.clsPatBasicInfo.strMailingAddress = ReadString(clsRow, "mailing_address");
                clsExamMaster.clsPatBasicInfo.strZipCode = ReadString(clsRow, "zip_code");
                clsExamMaster.clsPatBasicInfo.strPhoneNumberHome = ReadString(clsRow, "phone_number");
                clsExamMaster.clsPatBasicInfo.strNamePhonetic = ReadString(clsRow, "name_phonetic");
                clsExamMaster.strExamClass = ReadString(clsRow, "exam_class");
                clsExamMaster.strExamSubClass = ReadString(clsRow, "exam_sub_class");
                clsExamMaster.dtSpmRecvedDate = ReadDateTime(clsRow, "spm_recved_date");
                clsExamMaster.strExamReason = ReadString(clsRow, "exam_reason");
                clsExamMaster.strClinSymp = ReadString(clsRow, "clin_symp");
                clsExamMaster.strPhysSign = ReadString(clsRow, "phys_sign");
                clsExamMaster.strRelevantLabTest = ReadString(clsRow, "relevant_lab_test");
                clsExamMaster.strRelevantDiag = ReadString(clsRow, "relevant_diag");
                clsExamMaster.strClinDiag = ReadString(clsRow, "clin_diag");
                clsExamMaster.eExamMode = ReadEnum<IHDEnumExamMode>(clsRow, "exam_mode");
                clsExamMaster.strExamGroup = ReadString(clsRow, "exam_group");
                clsExamMaster.strDevice = ReadString(clsRow, "device");
                clsExamMaster.strPerformedBy = ReadString(clsRow, "performed_by");
                clsExamMaster.ePatientSource = ReadEnum<IHDEnumPatientSource>(clsRow, "patient_source");
                clsExamMaster.strFacility = ReadString(clsRow, "facility");
                clsExamMaster.dtReqDateTime = ReadDateTime(clsRow, "req_date_time");
                clsExamMaster.strReqDept = ReadString(clsRow, "req_dept");
                clsExamMaster.strReqPhysician = ReadString(clsRow, "req_physician");
                clsExamMaster.strReqMemo = ReadString(clsRow, "req_memo");
                clsExamMaster.dtScheduledDate = ReadDateTime(clsRow, "scheduled_date");
                clsExamMaster.strNotice = ReadString(clsRow, "notice");
                clsExamMaster.dtExamDateTime = ReadDateTime(clsRow, "exam_date_time");
                clsExamMaster.dtReportDateTime = ReadDateTime(clsRow, "report_date_time");
                clsExamMaster.strTechnician = ReadString(clsRow, "technician");
                clsExamMaster.strReporter = ReadString(clsRow, "reporter");
                clsExamMaster.strVerifier = ReadString(clsRow, "verifier");
                clsExamMaster.eResultStatus = ReadEnum<IHDEnumResultStatus>(clsRow, "result_status");
                clsExamMaster.dCosts = ReadDouble(clsRow, "costs");
                clsExamMaster.dCharges = ReadDouble(clsRow, "charges");
                clsExamMaster.nChargeIndicator = ReadInt(clsRow, "charge_indicator");
                clsExamMaster.dtVisitDate = ReadDateTime(clsRow, "visit_date");
                clsExamMaster.nVisitNo = ReadInt(clsRow, "visit_no");
                clsExamMaster.strErrorComment = ReadString(clsRow, "error_comment");
                clsExamMaster.strTreatProcess = ReadString(clsRow, "treat_process");
                // Assigning back matters only when a new object was made above; for a passed-in
                // object it is the same reference.
                clsPatExamMaster = clsExamMaster;
            }
            // This is a row count, not a success flag: 0 means no exam with that number was found.
            return listRow.Count;
        }

        /// <summary>
        /// 设定检查主记录各列的参数（参数名同列名）
        /// </summary>
        internal static ISQLQuery Bind(ISQLQuery clsQuery, IHDPatExamMaster clsPatExamMaster)
        {
            // A missing clsPatBasicInfo is replaced by a fresh one, so the patient columns get
            // that object's field values instead of failing on null.
            IHDPatBasicInfo clsBasicInfo = clsPatExamMaster.clsPatBasicInfo ?? new IHDPatBasicInfo();
            // The parameter names equal the 51 names in COLUMNS, one per column, which lets INSERT
            // and UPDATE share this chain. exam_no is bound as well, and UPDATE uses it in its
            // WHERE clause. An SQL text that uses any other name would get no value here.
            return clsQuery.SetParam("exam_no", clsPatExamMaster.strExamNo).SetParam("priority_indicator", clsPatExamMaster.ePriorityIndicator).SetParam("local_id_class", clsPatExamMaster.chLocalIDClass)
                .SetParam("patient_local_id", clsPatExamMaster.strPatientLocalID).SetParam("patient_id", clsPatExamMaster.strPatientID).SetParam("visit_id", clsPatExamMaster.nVisitID).SetParam("name", clsBasicInfo.strName)
                .SetParam("sex", clsBasicInfo.strSex).SetParam("date_of_birth", clsBasicInfo.dtDateOfBirth).SetParam("birth_place", clsBasicInfo.strBirthPlace).SetParam("charge_type", clsBasicInfo.strChargeType)
                .SetParam("identity", clsBasicInfo.strIdentity).SetParam("inp_no", clsBasicInfo.strInpNo).SetParam("mailing_address", clsBasicInfo.strMailingAddress).SetParam("zip_code", clsBasicInfo.strZipCode)
                .SetParam("phone_number", clsBasicInfo.strPhoneNumberHome).SetParam("name_phonetic", clsBasicInfo.strNamePhonetic).SetParam("exam_class", clsPatExamMaster.strExamClass)
                .SetParam("exam_sub_class", clsPatExamMaster.strExamSubClass).SetParam("spm_recved_date", clsPatExamMaster.dtSpmRecvedDate).SetParam("exam_reason", clsPatExamMaster.strExamReason)
                .SetParam("clin_symp", clsPatExamMaster.strClinSymp).SetParam("phys_sign", clsPatExamMaster.strPhysSign).SetParam("relevant_lab_test", clsPatExamMaster.strRelevantLabTest)
                .SetParam("relevant_diag", clsPatExamMaster.strRelevantDiag).SetParam("clin_diag", clsPatExamMaster.strClinDiag).SetParam("exam_mode", clsPatExamMaster.eExamMode).SetParam("exam_group", clsPatExamMaster.strExamGroup)
                .SetParam("device", clsPatExamMaster.strDevice).SetParam("performed_by", clsPatExamMaster.strPerformedBy).SetParam("patient_source", clsPatExamMaster.ePatientSource).SetParam("facility", clsPatExamMaster.strFacility)
                .SetParam("req_date_time", clsPatExamMaster.dtReqDateTime).SetParam("req_dept", clsPatExamMaster.strReqDept).SetParam("req_physician", clsPatExamMaster.strReqPhysician).SetParam("req_memo", clsPatExamMaster.strReqMemo)
                .SetParam("scheduled_date", clsPatExamMaster.dtScheduledDate).SetParam("notice", clsPatExamMaster.strNotice).SetParam("exam_date_time", clsPatExamMaster.dtExamDateTime)
                .SetParam("report_date_time", clsPatExamMaster.dtReportDateTime).SetParam("technician", clsPatExamMaster.strTechnician).SetParam("reporter", clsPatExamMaster.strReporter).SetParam("verifier", clsPatExamMaster.strVerifier)
                .SetParam("result_status", clsPatExamMaster.eResultStatus).SetParam("costs", clsPatExamMaster.dCosts).SetParam("charges", clsPatExamMaster.dCharges).SetParam("charge_indicator", clsPatExamMaster.nChargeIndicator)
                .SetParam("visit_date", clsPatExamMaster.dtVisitDate).SetParam("visit_no", clsPatExamMaster.nVisitNo).SetParam("error_comment", clsPatExamMaster.strErrorComment).SetParam("treat_process", clsPatExamMaster.strTreatProcess);
        }

        /// <summary>
        /// 新增检查主记录
        /// </summary>
        public int InsertPatExamMaster(IHDPatExamMaster clsPatExamMaster)
        {
            // The VALUES list is COLUMNS with a colon in front of each name. The literal ":"
            // covers the first name and Replace covers the rest, so "exam_no, priority_indicator"
            // becomes ":exam_no, :priority_indicator". Each resulting placeholder matches a name
            // that Bind sets.
            return Execute(Bind(Sql("INSERT INTO exam_master (" + COLUMNS + ") VALUES (:" + COLUMNS.Replace(", ", ", :") + ")"), clsPatExamMaster));
        }

        /// <summary>
        /// 按检查号改写检查主记录的各列
        /// </summary>
        public int UpdatePatExamMaster(IHDPatExamMaster clsPatExamMaster)
        {
            List<string> listSet = new List<string>();
            // Splitting on ',' leaves a leading space on every name after the first, which is why
            // Trim is called. For example, " priority_indicator" becomes "priority_indicator =
            // :priority_indicator".
            foreach (string strColumn in COLUMNS.Split(','))
            {
                // exam_no is the key in the WHERE clause and is left out of SET. The statement
                // therefore writes the other 50 columns and cannot change an exam's number.
                if (strColumn.Trim() != "exam_no")
                {
                    listSet.Add(strColumn.Trim() + " = :" + strColumn.Trim());
                }
            }
            // Every other column is overwritten from the object, so a field left unset on it
            // replaces the stored value. The result is whatever Execute reports for the rows
            // matched by exam_no.
            return Execute(Bind(Sql("UPDATE exam_master SET " + string.Join(", ", listSet) + " WHERE exam_no = :exam_no"), clsPatExamMaster));
        }

        /// <summary>
        /// 按检查号改检查状态
        /// </summary>
        public int UpdateExamOrderStatusByExamNo(string strExamNo, IHDEnumResultStatus eResultStatus)
        {
            // Touches only result_status; the other columns of the row stay as stored.
            return Execute(Sql("UPDATE exam_master SET result_status = :result_status WHERE exam_no = :exam_no")
                .SetParam("result_status", eResultStatus).SetParam("exam_no", strExamNo));
        }

        /// <summary>
        /// 各检查号的检查状态
        /// </summary>
        public int GetExamResultStatusList(IHDExamNoList clsListExamNo, IHDExamResultStatusInfoList clsListExamResultStatusInfo)
        {
            // An empty list returns 0 before any SQL is built, so no IN clause without values is
            // sent, and the result list is left as it was passed.
            if (clsListExamNo.Count == 0)
            {
                return 0;
            }
            // Results come back sorted by exam_no, not in the order of the input list. An exam
            // number listed twice still matches its row once, and numbers with no row are simply
            // absent.
            ISQLQuery clsQuery = Sql("SELECT exam_no, result_status FROM exam_master WHERE exam_no IN (:exam_nos) ORDER BY exam_no");
            // SetParameterList expands :exam_nos into one bound value per list entry.
            clsQuery.SetParameterList("exam_nos", clsListExamNo);
            // Each row becomes a new IHDExamResultStatusInfo that holds only the number and the
            // status. The caller's list is handed to Fill as the target, and Fill's result is
            // returned.
            return Fill(clsListExamResultStatusInfo, clsQuery, clsRow => new IHDExamResultStatusInfo { strExamNo = ReadString(clsRow, "exam_no"), eResultStatus = ReadEnum<IHDEnumResultStatus>(clsRow, "result_status") });
        }
    }
}

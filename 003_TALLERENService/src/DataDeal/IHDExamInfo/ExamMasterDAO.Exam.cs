using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class ExamMasterDAO
    {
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
            IList<IDictionary> listRow = Select(Sql("SELECT " + COLUMNS + " FROM exam_master WHERE exam_no = :exam_no").P("exam_no", strExamNo));
            if (listRow.Count > 0)
            {
                IDictionary r = listRow[0];
                IHDPatExamMaster m = clsPatExamMaster ?? new IHDPatExamMaster();
                m.strExamNo = S(r, "exam_no");
                m.ePriorityIndicator = E<IHDEnumPatExamAppoPriIndi>(r, "priority_indicator");
                m.chLocalIDClass = C(r, "local_id_class");
                m.strPatientLocalID = S(r, "patient_local_id");
                m.strPatientID = S(r, "patient_id");
                m.nVisitID = N(r, "visit_id");
                m.clsPatBasicInfo.strPatientID = m.strPatientID;
                m.clsPatBasicInfo.strName = S(r, "name");
                m.clsPatBasicInfo.strSex = S(r, "sex");
                m.clsPatBasicInfo.dtDateOfBirth = DT(r, "date_of_birth");
                m.clsPatBasicInfo.strBirthPlace = S(r, "birth_place");
                m.clsPatBasicInfo.strChargeType = S(r, "charge_type");
                m.clsPatBasicInfo.strIdentity = S(r, "identity");
                m.clsPatBasicInfo.strInpNo = S(r, "inp_no");
                m.clsPatBasicInfo.strMailingAddress = S(r, "mailing_address");
                m.clsPatBasicInfo.strZipCode = S(r, "zip_code");
                m.clsPatBasicInfo.strPhoneNumberHome = S(r, "phone_number");
                m.clsPatBasicInfo.strNamePhonetic = S(r, "name_phonetic");
                m.strExamClass = S(r, "exam_class");
                m.strExamSubClass = S(r, "exam_sub_class");
                m.dtSpmRecvedDate = DT(r, "spm_recved_date");
                m.strExamReason = S(r, "exam_reason");
                m.strClinSymp = S(r, "clin_symp");
                m.strPhysSign = S(r, "phys_sign");
                m.strRelevantLabTest = S(r, "relevant_lab_test");
                m.strRelevantDiag = S(r, "relevant_diag");
                m.strClinDiag = S(r, "clin_diag");
                m.eExamMode = E<IHDEnumExamMode>(r, "exam_mode");
                m.strExamGroup = S(r, "exam_group");
                m.strDevice = S(r, "device");
                m.strPerformedBy = S(r, "performed_by");
                m.ePatientSource = E<IHDEnumPatientSource>(r, "patient_source");
                m.strFacility = S(r, "facility");
                m.dtReqDateTime = DT(r, "req_date_time");
                m.strReqDept = S(r, "req_dept");
                m.strReqPhysician = S(r, "req_physician");
                m.strReqMemo = S(r, "req_memo");
                m.dtScheduledDate = DT(r, "scheduled_date");
                m.strNotice = S(r, "notice");
                m.dtExamDateTime = DT(r, "exam_date_time");
                m.dtReportDateTime = DT(r, "report_date_time");
                m.strTechnician = S(r, "technician");
                m.strReporter = S(r, "reporter");
                m.strVerifier = S(r, "verifier");
                m.eResultStatus = E<IHDEnumResultStatus>(r, "result_status");
                m.dCosts = D(r, "costs");
                m.dCharges = D(r, "charges");
                m.nChargeIndicator = N(r, "charge_indicator");
                m.dtVisitDate = DT(r, "visit_date");
                m.nVisitNo = N(r, "visit_no");
                m.strErrorComment = S(r, "error_comment");
                m.strTreatProcess = S(r, "treat_process");
                clsPatExamMaster = m;
            }
            return listRow.Count;
        }

        /// <summary>
        /// 设定检查主记录各列的参数（参数名同列名）
        /// </summary>
        internal static ISQLQuery Bind(ISQLQuery q, IHDPatExamMaster m)
        {
            IHDPatBasicInfo b = m.clsPatBasicInfo ?? new IHDPatBasicInfo();
            return q.P("exam_no", m.strExamNo).P("priority_indicator", m.ePriorityIndicator).P("local_id_class", m.chLocalIDClass)
                .P("patient_local_id", m.strPatientLocalID).P("patient_id", m.strPatientID).P("visit_id", m.nVisitID).P("name", b.strName)
                .P("sex", b.strSex).P("date_of_birth", b.dtDateOfBirth).P("birth_place", b.strBirthPlace).P("charge_type", b.strChargeType)
                .P("identity", b.strIdentity).P("inp_no", b.strInpNo).P("mailing_address", b.strMailingAddress).P("zip_code", b.strZipCode)
                .P("phone_number", b.strPhoneNumberHome).P("name_phonetic", b.strNamePhonetic).P("exam_class", m.strExamClass)
                .P("exam_sub_class", m.strExamSubClass).P("spm_recved_date", m.dtSpmRecvedDate).P("exam_reason", m.strExamReason)
                .P("clin_symp", m.strClinSymp).P("phys_sign", m.strPhysSign).P("relevant_lab_test", m.strRelevantLabTest)
                .P("relevant_diag", m.strRelevantDiag).P("clin_diag", m.strClinDiag).P("exam_mode", m.eExamMode).P("exam_group", m.strExamGroup)
                .P("device", m.strDevice).P("performed_by", m.strPerformedBy).P("patient_source", m.ePatientSource).P("facility", m.strFacility)
                .P("req_date_time", m.dtReqDateTime).P("req_dept", m.strReqDept).P("req_physician", m.strReqPhysician).P("req_memo", m.strReqMemo)
                .P("scheduled_date", m.dtScheduledDate).P("notice", m.strNotice).P("exam_date_time", m.dtExamDateTime)
                .P("report_date_time", m.dtReportDateTime).P("technician", m.strTechnician).P("reporter", m.strReporter).P("verifier", m.strVerifier)
                .P("result_status", m.eResultStatus).P("costs", m.dCosts).P("charges", m.dCharges).P("charge_indicator", m.nChargeIndicator)
                .P("visit_date", m.dtVisitDate).P("visit_no", m.nVisitNo).P("error_comment", m.strErrorComment).P("treat_process", m.strTreatProcess);
        }

        /// <summary>
        /// 新增检查主记录
        /// </summary>
        public int InsertPatExamMaster(IHDPatExamMaster clsPatExamMaster)
        {
            return Execute(Bind(Sql("INSERT INTO exam_master (" + COLUMNS + ") VALUES (:" + COLUMNS.Replace(", ", ", :") + ")"), clsPatExamMaster));
        }

        /// <summary>
        /// 按检查号改写检查主记录的各列
        /// </summary>
        public int UpdatePatExamMaster(IHDPatExamMaster clsPatExamMaster)
        {
            List<string> listSet = new List<string>();
            foreach (string c in COLUMNS.Split(','))
            {
                if (c.Trim() != "exam_no") listSet.Add(c.Trim() + " = :" + c.Trim());
            }
            return Execute(Bind(Sql("UPDATE exam_master SET " + string.Join(", ", listSet) + " WHERE exam_no = :exam_no"), clsPatExamMaster));
        }

        /// <summary>
        /// 按检查号改检查状态
        /// </summary>
        public int UpdateExamOrderStatusByExamNo(string strExamNo, IHDEnumResultStatus eResultStatus)
        {
            return Execute(Sql("UPDATE exam_master SET result_status = :result_status WHERE exam_no = :exam_no")
                .P("result_status", eResultStatus).P("exam_no", strExamNo));
        }

        /// <summary>
        /// 各检查号的检查状态
        /// </summary>
        public int GetExamResultStatusList(IHDExamNoList clsListExamNo, IHDExamResultStatusInfoList clsListExamResultStatusInfo)
        {
            if (clsListExamNo.Count == 0) return 0;
            ISQLQuery q = Sql("SELECT exam_no, result_status FROM exam_master WHERE exam_no IN (:exam_nos) ORDER BY exam_no");
            q.SetParameterList("exam_nos", clsListExamNo);
            return Fill(clsListExamResultStatusInfo, q, r => new IHDExamResultStatusInfo { strExamNo = S(r, "exam_no"), eResultStatus = E<IHDEnumResultStatus>(r, "result_status") });
        }
    }
}

using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class ExamAppointsDAO
    {
        /// <summary>
        /// 新增检查预约申请单（列同检查主记录）
        /// </summary>
        public int InsertPatExamAppoints(IHDPatExamMaster clsPatExamMaster)
        {
            return Execute(ExamMasterDAO.Bind(Sql("INSERT INTO exam_appoints (" + ExamMasterDAO.COLUMNS + ") VALUES (:"
                + ExamMasterDAO.COLUMNS.Replace(", ", ", :") + ")"), clsPatExamMaster));
        }

        /// <summary>
        /// 检查号的预约申请单
        /// </summary>
        public int GetAppointInfoByExamNo(string strExamNo, ref IHDPatExamOrder clsPatExamOrder)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT * FROM exam_appoints WHERE exam_no = :exam_no").P("exam_no", strExamNo));
            if (listRow.Count > 0)
            {
                IDictionary r = listRow[0];
                IHDPatExamOrder o = clsPatExamOrder ?? new IHDPatExamOrder();
                o.strExamNo = S(r, "exam_no");
                o.ePriorityIndicator = E<IHDEnumPatExamAppoPriIndi>(r, "priority_indicator");
                o.strPatientID = S(r, "patient_id");
                o.nVisitID = N(r, "visit_id");
                o.chLocalIDClass = C(r, "local_id_class");
                o.strPatientLocalID = S(r, "patient_local_id");
                o.strChargeType = S(r, "charge_type");
                o.strMailingAddress = S(r, "mailing_address");
                o.strZipCode = S(r, "zip_code");
                o.strPhoneNumber = S(r, "phone_number");
                o.strExamClass = S(r, "exam_class");
                o.strExamSubClass = S(r, "exam_sub_class");
                o.strExamReason = S(r, "exam_reason");
                o.strClinSymp = S(r, "clin_symp");
                o.strPhysSign = S(r, "phys_sign");
                o.strRelevantLabTest = S(r, "relevant_lab_test");
                o.strRelevantDiag = S(r, "relevant_diag");
                o.strClinDiag = S(r, "clin_diag");
                o.eExamMode = E<IHDEnumExamMode>(r, "exam_mode");
                o.strExamGroup = S(r, "exam_group");
                o.strPerformedBy = S(r, "performed_by");
                o.ePatientSource = E<IHDEnumPatientSource>(r, "patient_source");
                o.strFacility = S(r, "facility");
                o.dtReqDateTime = DT(r, "req_date_time");
                o.strReqDept = S(r, "req_dept");
                o.strReqPhysician = S(r, "req_physician");
                o.strReqMemo = S(r, "req_memo");
                o.dtScheduledDate = DT(r, "scheduled_date");
                o.strNotice = S(r, "notice");
                o.dCosts = D(r, "costs");
                o.dCharges = D(r, "charges");
                o.strInpNo = S(r, "inp_no");
                o.strName = S(r, "name");
                o.strNamePhonetic = S(r, "name_phonetic");
                o.strSex = S(r, "sex");
                o.strBirthPlace = S(r, "birth_place");
                o.strIdentity = S(r, "identity");
                o.dtDateOfBirth = DT(r, "date_of_birth");
                o.nVisitNo = N(r, "visit_no");
                o.dtVisitDate = DT(r, "visit_date");
                o.strTreatProcess = S(r, "treat_process");
                clsPatExamOrder = o;
            }
            return listRow.Count;
        }

        /// <summary>
        /// 删除检查号的预约申请单
        /// </summary>
        public int DeletePatExamAppoint(string strExamNo)
        {
            return Execute(Sql("DELETE FROM exam_appoints WHERE exam_no = :exam_no").P("exam_no", strExamNo));
        }

        /// <summary>
        /// 检查号的预约申请单条数
        /// </summary>
        public int ExistExamAppoint(string strExamNo)
        {
            return System.Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM exam_appoints WHERE exam_no = :exam_no").P("exam_no", strExamNo)));
        }

        /// <summary>
        /// 改预约申请单的状态（状态为一位字符码）
        /// </summary>
        public int UpdateExamAppointsStatus(string strExamNo, string strStatus)
        {
            return Execute(Sql("UPDATE exam_appoints SET result_status = ascii(:status) WHERE exam_no = :exam_no").P("status", strStatus).P("exam_no", strExamNo));
        }

        /// <summary>
        /// 各检查号的预约申请单状态
        /// </summary>
        public int GetExamAppointStatusList(IHDExamNoList clsListExamNo, IHDExamResultStatusInfoList clsList)
        {
            if (clsListExamNo.Count == 0) return 0;
            ISQLQuery q = Sql("SELECT exam_no, result_status FROM exam_appoints WHERE exam_no IN (:exam_nos) ORDER BY exam_no");
            q.SetParameterList("exam_nos", clsListExamNo);
            return Fill(clsList, q, r => new IHDExamResultStatusInfo { strExamNo = S(r, "exam_no"), eResultStatus = E<IHDEnumResultStatus>(r, "result_status") });
        }

        /// <summary>
        /// 检查消息：检查主记录（病区、申请医生、预约时间、病人来源，未填的不作条件），状态为一位字符码
        /// </summary>
        internal int SearchMessageInfoList(IHDMessageQry clsQry, IHDMessageInfoList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT m.exam_no, m.patient_id, m.name, m.exam_class, m.exam_sub_class, chr(m.result_status) AS status, m.scheduled_date"
                + " FROM exam_master m LEFT JOIN pats_in_hospital p ON p.patient_id = m.patient_id AND p.visit_id = m.visit_id WHERE 1 = 1");
            if (clsQry.strWardCode != null) sb.Append(" AND p.ward_code = :ward_code");
            if (clsQry.strstrDoctorName != null) sb.Append(" AND m.req_physician = :doctor");
            if (clsQry.dtStartDate != null) sb.Append(" AND m.scheduled_date >= :start_date");
            if (clsQry.dtEndDate != null) sb.Append(" AND m.scheduled_date <= :end_date");
            if (!string.IsNullOrEmpty(clsQry.strPatientSource)) sb.Append(" AND m.patient_source = ascii(:patient_source)");
            ISQLQuery q = Sql(sb.Append(" ORDER BY m.scheduled_date, m.exam_no").ToString());
            if (clsQry.strWardCode != null) q.P("ward_code", clsQry.strWardCode);
            if (clsQry.strstrDoctorName != null) q.P("doctor", clsQry.strstrDoctorName);
            if (clsQry.dtStartDate != null) q.P("start_date", clsQry.dtStartDate);
            if (clsQry.dtEndDate != null) q.P("end_date", clsQry.dtEndDate);
            if (!string.IsNullOrEmpty(clsQry.strPatientSource)) q.P("patient_source", clsQry.strPatientSource);
            return Fill(clsList, q, r => new IHDMessageInfo
            {
                strExamNo = S(r, "exam_no"),
                strPatientId = S(r, "patient_id"),
                strPatientName = S(r, "name"),
                strExamClass = S(r, "exam_class"),
                strExamSubClass = S(r, "exam_sub_class"),
                strStatus = S(r, "status"),
                dtScheduledDate = DT(r, "scheduled_date")
            });
        }

        /// <summary>
        /// 医生的检查消息
        /// </summary>
        public int SearchDoctorMessageInfoList(IHDMessageQry clsQry, IHDMessageInfoList clsList)
        {
            return SearchMessageInfoList(clsQry, clsList);
        }
    }
}

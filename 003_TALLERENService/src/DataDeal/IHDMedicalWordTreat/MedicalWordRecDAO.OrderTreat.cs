using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMedicalWordTreat
{
    public partial class MedicalWordRecDAO
    {
        internal static IHDMedicalWordRec ReadMedicalWordRec(IDictionary r)
        {
            IHDMedicalWordRec c = new IHDMedicalWordRec();
            c.strPatientID = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.strMedicalTitle = S(r, "medical_title");
            c.dtRecDate = DT(r, "rec_date");
            c.nRecNo = N(r, "rec_no");
            c.dtReportDate = DT(r, "report_date");
            c.strInpNo = S(r, "inp_no");
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.nAge = N(r, "age");
            c.strBirthPlace = S(r, "birth_place");
            c.strIdentityNo = S(r, "identity_no");
            c.strIdentity = S(r, "identity");
            c.strChargeType = S(r, "charge_type");
            c.strUnitInContract = S(r, "unit_in_contract");
            c.strServiceAgency = S(r, "service_agency");
            c.strMailingAddress = S(r, "mailing_address");
            c.strNextOfKin = S(r, "next_of_kin");
            c.strRelationShip = S(r, "relation_ship");
            c.strNextOfKinAddr = S(r, "next_of_kin_addr");
            c.strNextOfKinPhone = S(r, "next_of_kin_phone");
            c.strDeptAdmissionTo = S(r, "dept_admission_to");
            c.dtAdmissionDateTime = DT(r, "admission_date_time");
            c.strDeptDischargeFrom = S(r, "dept_discharge_from");
            c.dtDischargeDateTime = DT(r, "discharge_date_time");
            c.strWardCode = S(r, "ward_code");
            c.strDeptCode = S(r, "dept_code");
            c.strReqDeptName = S(r, "req_dept_name");
            c.nBedNo = N(r, "bed_no");
            c.strDoctor = S(r, "doctor");
            c.strUpperDoctor = S(r, "upper_doctor");
            c.strDreitorDoctor = S(r, "dreitor_doctor");
            c.strInDiag = S(r, "in_diag");
            c.strDiag = S(r, "diag");
            c.strOutDiag = S(r, "out_diag");
            c.strInCondition = S(r, "in_condition");
            c.strCondition = S(r, "condition");
            c.strOutCondition = S(r, "out_condition");
            c.strHosSM = S(r, "hos_sm");
            c.strDoctorSM = S(r, "doctor_sm");
            c.strPatSM = S(r, "pat_sm");
            c.strMemo = S(r, "memo");
            c.strMemo1 = S(r, "memo1");
            c.strMemo2 = S(r, "memo2");
            c.strMemo3 = S(r, "memo3");
            c.strMemo4 = S(r, "memo4");
            c.strMemo5 = S(r, "memo5");
            c.strSM = S(r, "sm");
            c.strSM1 = S(r, "sm1");
            return c;
        }

        /// <summary>
        /// 病人本次住院最大的医疗文书记录号（无记录为 0）
        /// </summary>
        public int FetchMaxMedicalWordRecNo(IHDMedicalWordRec c)
        {
            return System.Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(rec_no), 0) FROM medical_word_rec WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID)));
        }

        /// <summary>
        /// 查医疗文书记录：病人ID及给出的就诊次、标题、记录号、记录日期
        /// </summary>
        public int GetMedicalWordRecList(IHDMedicalWordRecQry q, ref IHDMedicalWordRecList list)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM medical_word_rec WHERE patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (q.strTitle != null) sb.Append(" AND medical_title = :medical_title");
            if (q.nRecNo != null) sb.Append(" AND rec_no = :rec_no");
            if (q.dtRec != null) sb.Append(" AND CAST(rec_date AS date) = CAST(:rec_date AS date)");
            ISQLQuery s = Sql(sb.Append(" ORDER BY visit_id, rec_no").ToString()).P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.strTitle != null) s.P("medical_title", q.strTitle);
            if (q.nRecNo != null) s.P("rec_no", q.nRecNo);
            if (q.dtRec != null) s.P("rec_date", q.dtRec);
            return Fill(list, s, r => ReadMedicalWordRec(r));
        }

        /// <summary>
        /// 插入一条医疗文书记录
        /// </summary>
        public int InsertMedicalWordRec(IHDMedicalWordRec c)
        {
            return Execute(Sql("INSERT INTO medical_word_rec (patient_id, visit_id, medical_title, rec_date, rec_no, report_date, inp_no, name, sex, age, birth_place, identity_no, identity, charge_type, unit_in_contract, service_agency, mailing_address, next_of_kin, relation_ship, next_of_kin_addr, next_of_kin_phone, dept_admission_to, admission_date_time, dept_discharge_from, discharge_date_time, ward_code, dept_code, req_dept_name, bed_no, doctor, upper_doctor, dreitor_doctor, in_diag, diag, out_diag, in_condition, condition, out_condition, hos_sm, doctor_sm, pat_sm, memo, memo1, memo2, memo3, memo4, memo5, sm, sm1)"
                + " VALUES (:patient_id, :visit_id, :medical_title, :rec_date, :rec_no, :report_date, :inp_no, :name, :sex, :age, :birth_place, :identity_no, :identity, :charge_type, :unit_in_contract, :service_agency, :mailing_address, :next_of_kin, :relation_ship, :next_of_kin_addr, :next_of_kin_phone, :dept_admission_to, :admission_date_time, :dept_discharge_from, :discharge_date_time, :ward_code, :dept_code, :req_dept_name, :bed_no, :doctor, :upper_doctor, :dreitor_doctor, :in_diag, :diag, :out_diag, :in_condition, :condition, :out_condition, :hos_sm, :doctor_sm, :pat_sm, :memo, :memo1, :memo2, :memo3, :memo4, :memo5, :sm, :sm1)")
                .P("patient_id", c.strPatientID)
                .P("visit_id", c.nVisitID)
                .P("medical_title", c.strMedicalTitle)
                .P("rec_date", c.dtRecDate)
                .P("rec_no", c.nRecNo)
                .P("report_date", c.dtReportDate)
                .P("inp_no", c.strInpNo)
                .P("name", c.strName)
                .P("sex", c.strSex)
                .P("age", c.nAge)
                .P("birth_place", c.strBirthPlace)
                .P("identity_no", c.strIdentityNo)
                .P("identity", c.strIdentity)
                .P("charge_type", c.strChargeType)
                .P("unit_in_contract", c.strUnitInContract)
                .P("service_agency", c.strServiceAgency)
                .P("mailing_address", c.strMailingAddress)
                .P("next_of_kin", c.strNextOfKin)
                .P("relation_ship", c.strRelationShip)
                .P("next_of_kin_addr", c.strNextOfKinAddr)
                .P("next_of_kin_phone", c.strNextOfKinPhone)
                .P("dept_admission_to", c.strDeptAdmissionTo)
                .P("admission_date_time", c.dtAdmissionDateTime)
                .P("dept_discharge_from", c.strDeptDischargeFrom)
                .P("discharge_date_time", c.dtDischargeDateTime)
                .P("ward_code", c.strWardCode)
                .P("dept_code", c.strDeptCode)
                .P("req_dept_name", c.strReqDeptName)
                .P("bed_no", c.nBedNo)
                .P("doctor", c.strDoctor)
                .P("upper_doctor", c.strUpperDoctor)
                .P("dreitor_doctor", c.strDreitorDoctor)
                .P("in_diag", c.strInDiag)
                .P("diag", c.strDiag)
                .P("out_diag", c.strOutDiag)
                .P("in_condition", c.strInCondition)
                .P("condition", c.strCondition)
                .P("out_condition", c.strOutCondition)
                .P("hos_sm", c.strHosSM)
                .P("doctor_sm", c.strDoctorSM)
                .P("pat_sm", c.strPatSM)
                .P("memo", c.strMemo)
                .P("memo1", c.strMemo1)
                .P("memo2", c.strMemo2)
                .P("memo3", c.strMemo3)
                .P("memo4", c.strMemo4)
                .P("memo5", c.strMemo5)
                .P("sm", c.strSM)
                .P("sm1", c.strSM1));
        }
    }
}

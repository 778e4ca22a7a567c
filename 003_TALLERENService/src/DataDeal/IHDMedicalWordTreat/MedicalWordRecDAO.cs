/*
 * Reads and writes medical_word_rec rows for a patient's visits. ReadMedicalWordRec turns one
 * result row into an IHDMedicalWordRec, GetMedicalWordRecList filters and orders rows through it,
 * FetchMaxMedicalWordRecNo reports the highest rec_no of one visit, and InsertMedicalWordRec
 * writes one record with every mapped column. Reading, inserting and binding use the same set of
 * column names, so a new column has to be added to the mapper, the INSERT column list, its VALUES
 * list and the SetParam chain together.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMedicalWordTreat
{
    /// <summary>
    /// MedicalWordRecDAO：数据访问
    /// </summary>
    public class MedicalWordRecDAO : DAOBase
    {
        public MedicalWordRecDAO(ISession session) : base(session) { }

        /// <summary>
        /// Maps one row, keyed by column name, field by field. It is internal static, so other code
        /// in the assembly can reuse it without a DAO instance. The row must come from a SELECT
        /// that returns these columns, as SELECT * does here.
        /// </summary>
        internal static IHDMedicalWordRec ReadMedicalWordRec(IDictionary clsRow)
        {
            IHDMedicalWordRec clsMedicalWordRec = new IHDMedicalWordRec();
            clsMedicalWordRec.strPatientID = ReadString(clsRow, "patient_id");
            // visit_id, rec_no, age and bed_no are read as integers and the date columns as
            // DateTime values; what a null cell becomes depends on the DAOBase reader helpers.
            clsMedicalWordRec.nVisitID = ReadInt(clsRow, "visit_id");
            clsMedicalWordRec.strMedicalTitle = ReadString(clsRow, "medical_title");
            clsMedicalWordRec.dtRecDate = ReadDateTime(clsRow, "rec_date");
            // rec_no is read back as int, the same type FetchMaxMedicalWordRecNo returns for the
            // highest one.
            clsMedicalWordRec.nRecNo = ReadInt(clsRow, "rec_no");
            clsMedicalWordRec.dtReportDate = ReadDateTime(clsRow, "report_date");
            clsMedicalWordRec.strInpNo = ReadString(clsRow, "inp_no");
            clsMedicalWordRec.strName = ReadString(clsRow, "name");
            clsMedicalWordRec.strSex = ReadString(clsRow, "sex");
            clsMedicalWordRec.nAge = ReadInt(clsRow, "age");
            clsMedicalWordRec.strBirthPlace = ReadString(clsRow, "birth_place");
            clsMedicalWordRec.strIdentityNo = ReadString(clsRow, "identity_no");
            clsMedicalWordRec.strIdentity = ReadString(clsRow, "identity");
            clsMedicalWordRec.strChargeType = ReadString(clsRow, "charge_type");
            clsMedicalWordRec.strUnitInContract = ReadString(clsRow, "unit_in_contract");
            clsMedicalWordRec.strServiceAgency = ReadString(clsRow, "service_agency");
            clsMedicalWordRec.strMailingAddress = ReadString(clsRow, "mailing_address");
            clsMedicalWordRec.strNextOfKin = ReadString(clsRow, "next_of_kin");
            clsMedicalWordRec.strRelationShip = ReadString(clsRow, "relation_ship");
            clsMedicalWordRec.strNextOfKinAddr = ReadString(clsRow, "next_of_kin_addr");
            clsMedicalWordRec.strNextOfKinPhone = ReadString(clsRow, "next_of_kin_phone");
            clsMedicalWordRec.strDeptAdmissionTo = ReadString(clsRow, "dept_admission_to");
            // Admission and discharge times are kept as full date-times, unlike the rec_date
            // filter in GetMedicalWordRecList, which compares only the day.
            clsMedicalWordRec.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
            clsMedicalWordRec.strDeptDischargeFrom = ReadString(clsRow, "dept_discharge_from");
            clsMedicalWordRec.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
            clsMedicalWordRec.strWardCode = ReadString(clsRow, "ward_code");
            clsMedicalWordRec.strDeptCode = ReadString(clsRow, "dept_code");
            clsMedicalWordRec.strReqDeptName = ReadString(clsRow, "req_dept_name");
            clsMedicalWordRec.nBedNo = ReadInt(clsRow, "bed_no");
            clsMedicalWordRec.strDoctor = ReadString(clsRow, "doctor");
            clsMedicalWordRec.strUpperDoctor = ReadString(clsRow, "upper_doctor");
            clsMedicalWordRec.strDreitorDoctor = ReadString(clsRow, "dreitor_doctor");
            clsMedicalWordRec.strInDiag = ReadString(clsRow, "in_diag");
            clsMedicalWordRec.strDiag = ReadString(clsRow, "diag");
            clsMedicalWordRec.strOutDiag = ReadString(clsRow, "out_diag");
            clsMedicalWordRec.strInCondition = ReadString(clsRow, "in_condition");
            clsMedicalWordRec.strCondition = ReadString(clsRow, "condition");
            clsMedicalWordRec.strOutCondition = ReadString(clsRow, "out_condition");
            clsMedicalWordRec.strHosSM = ReadString(clsRow, "hos_sm");
            clsMedicalWordRec.strDoctorSM = ReadString(clsRow, "doctor_sm");
            clsMedicalWordRec.strPatSM = ReadString(clsRow, "pat_sm");
            clsMedicalWordRec.strMemo = ReadString(clsRow, "memo");
            clsMedicalWordRec.strMemo1 = ReadString(clsRow, "memo1");
            clsMedicalWordRec.strMemo2 = ReadString(clsRow, "memo2");
            clsMedicalWordRec.strMemo3 = ReadString(clsRow, "memo3");
            clsMedicalWordRec.strMemo4 = ReadString(clsRow, "memo4");
            clsMedicalWordRec.strMemo5 = ReadString(clsRow, "memo5");
            clsMedicalWordRec.strSM = ReadString(clsRow, "sm");
            clsMedicalWordRec.strSM1 = ReadString(clsRow, "sm1");
            return clsMedicalWordRec;
        }

        /// <summary>
        /// 病人本次住院最大的医疗文书记录号（无记录为 0）
        /// </summary>
        public int FetchMaxMedicalWordRecNo(IHDMedicalWordRec clsMedicalWordRec)
        {
            // COALESCE turns the MAX of an empty set into 0, so a visit with rec_no 1, 2 and 5
            // yields 5 and a visit with no records yields 0; Convert.ToInt32 then turns the scalar
            // into an int. Only one visit is looked at: patient_id and visit_id both come from the
            // record, and its other fields are ignored.
            return System.Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(rec_no), 0) FROM medical_word_rec WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", clsMedicalWordRec.strPatientID).SetParam("visit_id", clsMedicalWordRec.nVisitID)));
        }

        /// <summary>
        /// 查医疗文书记录：病人ID及给出的就诊次、标题、记录号、记录日期
        /// </summary>
        public int GetMedicalWordRecList(IHDMedicalWordRecQry clsMedicalWordRecQry, ref IHDMedicalWordRecList list)
        {
            // patient_id is always in the WHERE clause. The other conditions are optional and are
            // added with AND only when the query field is non-null.
            StringBuilder sb = new StringBuilder("SELECT * FROM medical_word_rec WHERE patient_id = :patient_id");
            // Each optional clause appended here has a matching SetParam below under the same
            // test. Adding one without the other leaves a placeholder unbound or binds a name the
            // SQL lacks.
            if (clsMedicalWordRecQry.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            // A title filter must match medical_title exactly, and a record number selects a
            // single rec_no.
            if (clsMedicalWordRecQry.strTitle != null)
            {
                sb.Append(" AND medical_title = :medical_title");
            }
            if (clsMedicalWordRecQry.nRecNo != null)
            {
                sb.Append(" AND rec_no = :rec_no");
            }
            if (clsMedicalWordRecQry.dtRec != null)
            {
                // Both sides are cast to date, so only the day counts: a query time of 10:30
                // matches records written at 08:00 or at 23:59 on the same day.
                sb.Append(" AND CAST(rec_date AS date) = CAST(:rec_date AS date)");
            }
            // Rows are ordered by visit and then by record number, so with no visit filter all of
            // the patient's visits are listed one after another.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY visit_id, rec_no").ToString()).SetParam("patient_id", clsMedicalWordRecQry.strPatientID);
            if (clsMedicalWordRecQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsMedicalWordRecQry.nVisitID);
            }
            if (clsMedicalWordRecQry.strTitle != null)
            {
                clsQuery.SetParam("medical_title", clsMedicalWordRecQry.strTitle);
            }
            if (clsMedicalWordRecQry.nRecNo != null)
            {
                clsQuery.SetParam("rec_no", clsMedicalWordRecQry.nRecNo);
            }
            if (clsMedicalWordRecQry.dtRec != null)
            {
                // The full date-time value is bound here; the CAST in the SQL drops its time part.
                clsQuery.SetParam("rec_date", clsMedicalWordRecQry.dtRec);
            }
            // Each row is turned into an IHDMedicalWordRec through the shared mapper and added to
            // the list by Fill.
            return Fill(list, clsQuery, clsRow => ReadMedicalWordRec(clsRow));
        }

        /// <summary>
        /// 插入一条医疗文书记录
        /// </summary>
        public int InsertMedicalWordRec(IHDMedicalWordRec clsMedicalWordRec)
        {
            // Inserts one row with all 49 fields that ReadMedicalWordRec reads, so a stored record
            // reads back into the same fields. Nothing is generated here, so rec_no must already
            // be set on the record. The value returned is the count Execute reports for the
            // statement.
            return Execute(Sql("INSERT INTO medical_word_rec (patient_id, visit_id, medical_title, rec_date, rec_no, report_date, inp_no, name, sex, age, birth_place, identity_no, identity, charge_type, unit_in_contract, service_agency, mailing_address, next_of_kin, relation_ship, next_of_kin_addr, next_of_kin_phone, dept_admission_to, admission_date_time, dept_discharge_from, discharge_date_time, ward_code, dept_code, req_dept_name, bed_no, doctor, upper_doctor, dreitor_doctor, in_diag, diag, out_diag, in_condition, condition, out_condition, hos_sm, doctor_sm, pat_sm, memo, memo1, memo2, memo3, memo4, memo5, sm, sm1)"
                + " VALUES (:patient_id, :visit_id, :medical_title, :rec_date, :rec_no, :report_date, :inp_no, :name, :sex, :age, :birth_place, :identity_no, :identity, :charge_type, :unit_in_contract, :service_agency, :mailing_address, :next_of_kin, :relation_ship, :next_of_kin_addr, :next_of_kin_phone, :dept_admission_to, :admission_date_time, :dept_discharge_from, :discharge_date_time, :ward_code, :dept_code, :req_dept_name, :bed_no, :doctor, :upper_doctor, :dreitor_doctor, :in_diag, :diag, :out_diag, :in_condition, :condition, :out_condition, :hos_sm, :doctor_sm, :pat_sm, :memo, :memo1, :memo2, :memo3, :memo4, :memo5, :sm, :sm1)")
                .SetParam("patient_id", clsMedicalWordRec.strPatientID)
                .SetParam("visit_id", clsMedicalWordRec.nVisitID)
                .SetParam("medical_title", clsMedicalWordRec.strMedicalTitle)
                .SetParam("rec_date", clsMedicalWordRec.dtRecDate)
                .SetParam("rec_no", clsMedicalWordRec.nRecNo)
                .SetParam("report_date", clsMedicalWordRec.dtReportDate)
                .SetParam("inp_no", clsMedicalWordRec.strInpNo)
                .SetParam("name", clsMedicalWordRec.strName)
                .SetParam("sex", clsMedicalWordRec.strSex)
                .SetParam("age", clsMedicalWordRec.nAge)
                .SetParam("birth_place", clsMedicalWordRec.strBirthPlace)
                .SetParam("identity_no", clsMedicalWordRec.strIdentityNo)
                .SetParam("identity", clsMedicalWordRec.strIdentity)
                .SetParam("charge_type", clsMedicalWordRec.strChargeType)
                .SetParam("unit_in_contract", clsMedicalWordRec.strUnitInContract)
                .SetParam("service_agency", clsMedicalWordRec.strServiceAgency)
                .SetParam("mailing_address", clsMedicalWordRec.strMailingAddress)
                .SetParam("next_of_kin", clsMedicalWordRec.strNextOfKin)
                .SetParam("relation_ship", clsMedicalWordRec.strRelationShip)
                .SetParam("next_of_kin_addr", clsMedicalWordRec.strNextOfKinAddr)
                .SetParam("next_of_kin_phone", clsMedicalWordRec.strNextOfKinPhone)
                .SetParam("dept_admission_to", clsMedicalWordRec.strDeptAdmissionTo)
                .SetParam("admission_date_time", clsMedicalWordRec.dtAdmissionDateTime)
                .SetParam("dept_discharge_from", clsMedicalWordRec.strDeptDischargeFrom)
                .SetParam("discharge_date_time", clsMedicalWordRec.dtDischargeDateTime)
                .SetParam("ward_code", clsMedicalWordRec.strWardCode)
                .SetParam("dept_code", clsMedicalWordRec.strDeptCode)
                .SetParam("req_dept_name", clsMedicalWordRec.strReqDeptName)
                .SetParam("bed_no", clsMedicalWordRec.nBedNo)
                .SetParam("doctor", clsMedicalWordRec.strDoctor)
                .SetParam("upper_doctor", clsMedicalWordRec.strUpperDoctor)
                .SetParam("dreitor_doctor", clsMedicalWordRec.strDreitorDoctor)
                .SetParam("in_diag", clsMedicalWordRec.strInDiag)
                .SetParam("diag", clsMedicalWordRec.strDiag)
                .SetParam("out_diag", clsMedicalWordRec.strOutDiag)
                .SetParam("in_condition", clsMedicalWordRec.strInCondition)
                .SetParam("condition", clsMedicalWordRec.strCondition)
                .SetParam("out_condition", clsMedicalWordRec.strOutCondition)
                .SetParam("hos_sm", clsMedicalWordRec.strHosSM)
                .SetParam("doctor_sm", clsMedicalWordRec.strDoctorSM)
                .SetParam("pat_sm", clsMedicalWordRec.strPatSM)
                .SetParam("memo", clsMedicalWordRec.strMemo)
                .SetParam("memo1", clsMedicalWordRec.strMemo1)
                .SetParam("memo2", clsMedicalWordRec.strMemo2)
                .SetParam("memo3", clsMedicalWordRec.strMemo3)
                .SetParam("memo4", clsMedicalWordRec.strMemo4)
                .SetParam("memo5", clsMedicalWordRec.strMemo5)
                .SetParam("sm", clsMedicalWordRec.strSM)
                .SetParam("sm1", clsMedicalWordRec.strSM1));
        }
    }
}

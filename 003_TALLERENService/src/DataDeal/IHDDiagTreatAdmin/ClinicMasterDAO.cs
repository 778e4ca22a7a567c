/*
 * Reads and writes outpatient registration rows in clinic_master. A registration is located either
 * by visit date plus visit number (lookup and doctor update) or listed by patient ID (clinic
 * history, and the combined history that also pulls inpatient visits from pat_visit).
 * ReadClinicMaster and InsertClinlicMaster cover the same column set. A column added to the table
 * therefore has to be added to the reader, the INSERT column list, its VALUES list and the
 * SetParam chain together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// ClinicMasterDAO：数据访问
    /// </summary>
    public class ClinicMasterDAO : DAOBase
    {
        public ClinicMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// 就诊记录行
        /// </summary>
        internal static IHDClinicMaster ReadClinicMaster(IDictionary clsRow)
        {
            IHDClinicMaster clsClinicMaster = new IHDClinicMaster();
            clsClinicMaster.dtVisitDate = ReadDateTime(clsRow, "visit_date");
            clsClinicMaster.nVisitNO = ReadInt(clsRow, "visit_no");
            // ReadInt yields a nullable value. Only registeration_status is collapsed to 0 when
            // the column is null; every other integer field keeps the null.
            clsClinicMaster.nRegisterationStatus = ReadInt(clsRow, "registeration_status") ?? 0;
            clsClinicMaster.strVisitSpecialClinic = ReadString(clsRow, "visit_special_clinic");
            clsClinicMaster.nMRProviderIndicator = ReadInt(clsRow, "mr_provider_indicator");
            clsClinicMaster.strName = ReadString(clsRow, "name");
            clsClinicMaster.strPatientID = ReadString(clsRow, "patient_id");
            clsClinicMaster.strClinicType = ReadString(clsRow, "clinic_type");
            clsClinicMaster.nSerialNO = ReadInt(clsRow, "serial_no");
            clsClinicMaster.dtReturnedDate = ReadDateTime(clsRow, "returned_date");
            clsClinicMaster.strIdentity = ReadString(clsRow, "identity");
            clsClinicMaster.strChargeType = ReadString(clsRow, "charge_type");
            clsClinicMaster.strSex = ReadString(clsRow, "sex");
            clsClinicMaster.nAge = ReadInt(clsRow, "age");
            clsClinicMaster.strInsuranceType = ReadString(clsRow, "insurance_type");
            clsClinicMaster.strDeptName = ReadString(clsRow, "dept_name");
            clsClinicMaster.strVisitDept = ReadString(clsRow, "visit_dept");
            clsClinicMaster.dtRegisteringDate = ReadDateTime(clsRow, "registering_date");
            clsClinicMaster.strDoctor = ReadString(clsRow, "doctor");
            clsClinicMaster.strClinicLabel = ReadString(clsRow, "clinic_label");
            clsClinicMaster.strNamePhonetic = ReadString(clsRow, "name_phonetic");
            clsClinicMaster.strInsuranceNo = ReadString(clsRow, "insurance_no");
            clsClinicMaster.strUnitInContract = ReadString(clsRow, "unit_in_contract");
            clsClinicMaster.nFirstVisitIndicator = ReadInt(clsRow, "first_visit_indicator");
            clsClinicMaster.strSymptom = ReadString(clsRow, "symptom");
            clsClinicMaster.dRegistFee = ReadDouble(clsRow, "regist_fee");
            clsClinicMaster.dClinicFee = ReadDouble(clsRow, "clinic_fee");
            clsClinicMaster.dOtherFee = ReadDouble(clsRow, "other_fee");
            clsClinicMaster.dClinicCharge = ReadDouble(clsRow, "clinic_charge");
            clsClinicMaster.strOperator = ReadString(clsRow, "operator");
            clsClinicMaster.strReturnedOperator = ReadString(clsRow, "returned_operator");
            clsClinicMaster.nOutpId = ReadInt(clsRow, "outp_id");
            clsClinicMaster.strDiagCode = ReadString(clsRow, "diag_code");
            clsClinicMaster.strVisitTimeDesc = ReadString(clsRow, "visit_time_desc");
            // pay_way is read as a single character, and InsertClinlicMaster writes it back from
            // chPayWay.
            clsClinicMaster.chPayWay = ReadChar(clsRow, "pay_way");
            return clsClinicMaster;
        }

        /// <summary>
        /// 按就诊日期与就诊号取门诊病人信息
        /// </summary>
        public int GetOutpatientInfo(DateTime dtVisitDate, int nVisitNo, ref IHDOutpatientInfo clsOutpatientInfo)
        {
            // The key is visit_date plus visit_no, the same pair UpdateDoctorByDateAndNO filters
            // on. When nothing matches, the method returns 0 and leaves clsOutpatientInfo as it
            // was.
            IList<System.Collections.IDictionary> list = Select(Sql("SELECT * FROM clinic_master WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .SetParam("visit_date", dtVisitDate).SetParam("visit_no", nVisitNo));
            if (list.Count == 0)
            {
                return 0;
            }
            System.Collections.IDictionary clsRow = list[0];
            clsOutpatientInfo.strDoctor = ReadString(clsRow, "doctor");
            clsOutpatientInfo.dtVisitDate = ReadDateTime(clsRow, "visit_date");
            clsOutpatientInfo.nVisitNo = ReadInt(clsRow, "visit_no");
            clsOutpatientInfo.strPatientId = ReadString(clsRow, "patient_id");
            clsOutpatientInfo.strName = ReadString(clsRow, "name");
            clsOutpatientInfo.strIdentity = ReadString(clsRow, "identity");
            clsOutpatientInfo.strChargeType = ReadString(clsRow, "charge_type");
            clsOutpatientInfo.nAge = ReadInt(clsRow, "age");
            clsOutpatientInfo.strSex = ReadString(clsRow, "sex");
            clsOutpatientInfo.strInsuranceType = ReadString(clsRow, "insurance_type");
            clsOutpatientInfo.strClinicType = ReadString(clsRow, "clinic_type");
            clsOutpatientInfo.strDeptName = ReadString(clsRow, "dept_name");
            clsOutpatientInfo.strVisitDept = ReadString(clsRow, "visit_dept");
            clsOutpatientInfo.nSerialNo = ReadInt(clsRow, "serial_no");
            clsOutpatientInfo.dtRegisteringDate = ReadDateTime(clsRow, "registering_date");
            // The contract unit column is stored in strUnitName.
            clsOutpatientInfo.strUnitName = ReadString(clsRow, "unit_in_contract");
            // Returns the full match count, so a value above 1 shows that the date and number pair
            // was not unique and that rows after the first were not copied.
            return list.Count;
        }

        /// <summary>
        /// 病人的门诊就诊记录；不查退号时略去已退号的
        /// </summary>
        public int GetClinicRecords(IHDVisitAndDiagnoseQuery clsVisitAndDiagnoseQuery, ref IHDVisitInfoList clsList)
        {
            // Only four columns are selected, matching the four fields the mapper reads.
            string strSql = "SELECT visit_no, visit_date, dept_name, diag_code FROM clinic_master WHERE patient_id = :patient_id";
            // Returned registrations are left out unless bSearchReturned is exactly true. A row
            // counts as returned once returned_date is set.
            if (clsVisitAndDiagnoseQuery.bSearchReturned != true)
            {
                strSql += " AND returned_date IS NULL";
            }
            // Ordering by visit_date, then visit_no, keeps visits on the same day in number order,
            // oldest first.
            return Fill(clsList, Sql(strSql + " ORDER BY visit_date, visit_no").SetParam("patient_id", clsVisitAndDiagnoseQuery.strPatientID), clsRow =>
            {
                IHDVisitInfo clsVisitInfo = new IHDVisitInfo();
                // Flags the record as an outpatient visit. visit_no fills nVisitID, and the raw
                // diag_code, not a description, fills strDiagnosis.
                clsVisitInfo.bIsClinicVisit = true;
                clsVisitInfo.nVisitID = ReadInt(clsRow, "visit_no");
                clsVisitInfo.dtVisitDateTime = ReadDateTime(clsRow, "visit_date");
                clsVisitInfo.strDeptmentName = ReadString(clsRow, "dept_name");
                clsVisitInfo.strDiagnosis = ReadString(clsRow, "diag_code");
                return clsVisitInfo;
            });
        }

        /// <summary>
        /// 病人的住院与门诊就诊记录，按就诊时间倒序
        /// </summary>
        public int SearchVisitRecords(string strPatientID, ref IHDVisitRecordList clsList)
        {
            // Two branches are combined by UNION ALL: inpatient visits from pat_visit and
            // outpatient registrations from clinic_master. The second SELECT has no aliases, so
            // its columns must stay in the first's order. The diagnosis join keeps only the main
            // diagnosis numbered 1, so an inpatient visit without one still appears with an empty
            // diag. Inpatient rows carry diag_desc, while outpatient rows carry a diag_code. ORDER
            // BY 3 DESC, 2 DESC sorts by visit_date, then visit_no, newest first, so an admission
            // on a later day comes before an earlier clinic visit.
            ISQLQuery clsQuery = Sql("SELECT true AS in_pat, v.visit_id AS visit_no, v.admission_date_time AS visit_date, g.diag_desc AS diag, v.doctor_in_charge AS doctor,"
                + " v.dept_admission_to AS dept_code, d.dept_name, v.total_costs AS charge FROM pat_visit v"
                + " LEFT JOIN dept_dict d ON d.dept_code = v.dept_admission_to LEFT JOIN diagnosis g ON g.patient_id = v.patient_id"
                + " AND g.visit_id = v.visit_id AND g.diagnosis_type = :main_type AND g.diag_no = 1 WHERE v.patient_id = :patient_id"
                + " UNION ALL SELECT false, c.visit_no, c.visit_date, c.diag_code, c.doctor, c.visit_dept, c.dept_name, c.clinic_charge"
                + " FROM clinic_master c WHERE c.patient_id = :patient_id ORDER BY 3 DESC, 2 DESC")
                .SetParam("patient_id", strPatientID).SetParam("main_type", IHDEnumDiagnosisType.PatDiagnosisMainDiagnosis);
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDVisitRecord clsVisitRecord = new IHDVisitRecord();
                // The patient ID comes from the argument, not the row, because the SELECT lists no
                // patient column.
                clsVisitRecord.strPatientID = strPatientID;
                // in_pat is the literal true or false set in each branch, which tells inpatient
                // rows from clinic rows. The cast assumes the database returns that literal as a
                // boolean.
                clsVisitRecord.blnIsInPat = (bool)ReadValue(clsRow, "in_pat");
                clsVisitRecord.nVisitNO = ReadInt(clsRow, "visit_no");
                clsVisitRecord.dtVisitDate = ReadDateTime(clsRow, "visit_date");
                clsVisitRecord.strDiag = ReadString(clsRow, "diag");
                clsVisitRecord.strDoctor = ReadString(clsRow, "doctor");
                clsVisitRecord.strDeptCode = ReadString(clsRow, "dept_code");
                clsVisitRecord.strDeptName = ReadString(clsRow, "dept_name");
                // charge holds total_costs for inpatient rows and clinic_charge for clinic rows.
                clsVisitRecord.dCharge = ReadDouble(clsRow, "charge");
                return clsVisitRecord;
            });
        }

        /// <summary>
        /// 插入就诊记录
        /// </summary>
        public int InsertClinlicMaster(IHDClinicMaster clsClinicMaster)
        {
            // All 35 columns are written, including returned_date and returned_operator, so a
            // record inserted with those fields set is stored as already returned. The SetParam
            // chain follows the column order, which makes it easier to check that each placeholder
            // is bound once.
            return Execute(Sql("INSERT INTO clinic_master (visit_date, visit_no, registeration_status, visit_special_clinic, mr_provider_indicator, name, patient_id,"
                + " clinic_type, serial_no, returned_date, identity, charge_type, sex, age, insurance_type, dept_name, visit_dept, registering_date, doctor,"
                + " clinic_label, name_phonetic, insurance_no, unit_in_contract, first_visit_indicator, symptom, regist_fee, clinic_fee, other_fee,"
                + " clinic_charge, operator, returned_operator, outp_id, diag_code, visit_time_desc, pay_way) VALUES (:visit_date, :visit_no,"
                + " :registeration_status, :visit_special_clinic, :mr_provider_indicator, :name, :patient_id, :clinic_type, :serial_no, :returned_date,"
                + " :identity, :charge_type, :sex, :age, :insurance_type, :dept_name, :visit_dept, :registering_date, :doctor, :clinic_label,"
                + " :name_phonetic, :insurance_no, :unit_in_contract, :first_visit_indicator, :symptom, :regist_fee, :clinic_fee, :other_fee,"
                + " :clinic_charge, :operator, :returned_operator, :outp_id, :diag_code, :visit_time_desc, :pay_way)")
                .SetParam("visit_date", clsClinicMaster.dtVisitDate).SetParam("visit_no", clsClinicMaster.nVisitNO).SetParam("registeration_status", clsClinicMaster.nRegisterationStatus)
                .SetParam("visit_special_clinic", clsClinicMaster.strVisitSpecialClinic).SetParam("mr_provider_indicator", clsClinicMaster.nMRProviderIndicator).SetParam("name", clsClinicMaster.strName)
                .SetParam("patient_id", clsClinicMaster.strPatientID).SetParam("clinic_type", clsClinicMaster.strClinicType).SetParam("serial_no", clsClinicMaster.nSerialNO).SetParam("returned_date", clsClinicMaster.dtReturnedDate)
                .SetParam("identity", clsClinicMaster.strIdentity).SetParam("charge_type", clsClinicMaster.strChargeType).SetParam("sex", clsClinicMaster.strSex).SetParam("age", clsClinicMaster.nAge)
                .SetParam("insurance_type", clsClinicMaster.strInsuranceType).SetParam("dept_name", clsClinicMaster.strDeptName).SetParam("visit_dept", clsClinicMaster.strVisitDept)
                .SetParam("registering_date", clsClinicMaster.dtRegisteringDate).SetParam("doctor", clsClinicMaster.strDoctor).SetParam("clinic_label", clsClinicMaster.strClinicLabel)
                .SetParam("name_phonetic", clsClinicMaster.strNamePhonetic).SetParam("insurance_no", clsClinicMaster.strInsuranceNo).SetParam("unit_in_contract", clsClinicMaster.strUnitInContract)
                .SetParam("first_visit_indicator", clsClinicMaster.nFirstVisitIndicator).SetParam("symptom", clsClinicMaster.strSymptom).SetParam("regist_fee", clsClinicMaster.dRegistFee)
                .SetParam("clinic_fee", clsClinicMaster.dClinicFee).SetParam("other_fee", clsClinicMaster.dOtherFee).SetParam("clinic_charge", clsClinicMaster.dClinicCharge).SetParam("operator", clsClinicMaster.strOperator)
                .SetParam("returned_operator", clsClinicMaster.strReturnedOperator).SetParam("outp_id", clsClinicMaster.nOutpId).SetParam("diag_code", clsClinicMaster.strDiagCode)
                .SetParam("visit_time_desc", clsClinicMaster.strVisitTimeDesc).SetParam("pay_way", clsClinicMaster.chPayWay));
        }

        /// <summary>
        /// 按就诊日期和就诊号改接诊医生
        /// </summary>
        public int UpdateDoctorByDateAndNO(DateTime dtVisitDate, int nVisitNO, string strDoctor)
        {
            // Changes every row with this date and number pair. When no row matches, nothing is
            // updated.
            return Execute(Sql("UPDATE clinic_master SET doctor = :doctor WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .SetParam("doctor", strDoctor).SetParam("visit_date", dtVisitDate).SetParam("visit_no", nVisitNO));
        }
    }
}

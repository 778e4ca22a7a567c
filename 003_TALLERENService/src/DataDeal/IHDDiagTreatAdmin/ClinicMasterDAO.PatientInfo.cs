using System;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class ClinicMasterDAO
    {
        /// <summary>
        /// 按就诊日期与就诊号取门诊病人信息
        /// </summary>
        public int GetOutpatientInfo(DateTime dtVisitDate, int nVisitNo, ref IHDOutpatientInfo c)
        {
            IList<System.Collections.IDictionary> list = Select(Sql("SELECT * FROM clinic_master WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .P("visit_date", dtVisitDate).P("visit_no", nVisitNo));
            if (list.Count == 0)
            {
                return 0;
            }
            System.Collections.IDictionary r = list[0];
            c.strDoctor = S(r, "doctor");
            c.dtVisitDate = DT(r, "visit_date");
            c.nVisitNo = N(r, "visit_no");
            c.strPatientId = S(r, "patient_id");
            c.strName = S(r, "name");
            c.strIdentity = S(r, "identity");
            c.strChargeType = S(r, "charge_type");
            c.nAge = N(r, "age");
            c.strSex = S(r, "sex");
            c.strInsuranceType = S(r, "insurance_type");
            c.strClinicType = S(r, "clinic_type");
            c.strDeptName = S(r, "dept_name");
            c.strVisitDept = S(r, "visit_dept");
            c.nSerialNo = N(r, "serial_no");
            c.dtRegisteringDate = DT(r, "registering_date");
            c.strUnitName = S(r, "unit_in_contract");
            return list.Count;
        }

        /// <summary>
        /// 病人的门诊就诊记录；不查退号时略去已退号的
        /// </summary>
        public int GetClinicRecords(IHDVisitAndDiagnoseQuery q, ref IHDVisitInfoList clsList)
        {
            string strSql = "SELECT visit_no, visit_date, dept_name, diag_code FROM clinic_master WHERE patient_id = :patient_id";
            if (q.bSearchReturned != true)
            {
                strSql += " AND returned_date IS NULL";
            }
            return Fill(clsList, Sql(strSql + " ORDER BY visit_date, visit_no").P("patient_id", q.strPatientID), r =>
            {
                IHDVisitInfo c = new IHDVisitInfo();
                c.bIsClinicVisit = true;
                c.nVisitID = N(r, "visit_no");
                c.dtVisitDateTime = DT(r, "visit_date");
                c.strDeptmentName = S(r, "dept_name");
                c.strDiagnosis = S(r, "diag_code");
                return c;
            });
        }

        /// <summary>
        /// 病人的住院与门诊就诊记录，按就诊时间倒序
        /// </summary>
        public int SearchVisitRecords(string strPatientID, ref IHDVisitRecordList clsList)
        {
            ISQLQuery s = Sql("SELECT true AS in_pat, v.visit_id AS visit_no, v.admission_date_time AS visit_date, g.diag_desc AS diag, v.doctor_in_charge AS doctor,"
                + " v.dept_admission_to AS dept_code, d.dept_name, v.total_costs AS charge FROM pat_visit v"
                + " LEFT JOIN dept_dict d ON d.dept_code = v.dept_admission_to LEFT JOIN diagnosis g ON g.patient_id = v.patient_id"
                + " AND g.visit_id = v.visit_id AND g.diagnosis_type = :main_type AND g.diag_no = 1 WHERE v.patient_id = :patient_id"
                + " UNION ALL SELECT false, c.visit_no, c.visit_date, c.diag_code, c.doctor, c.visit_dept, c.dept_name, c.clinic_charge"
                + " FROM clinic_master c WHERE c.patient_id = :patient_id ORDER BY 3 DESC, 2 DESC")
                .P("patient_id", strPatientID).P("main_type", IHDEnumDiagnosisType.PatDiagnosisMainDiagnosis);
            return Fill(clsList, s, r =>
            {
                IHDVisitRecord c = new IHDVisitRecord();
                c.strPatientID = strPatientID;
                c.blnIsInPat = (bool)V(r, "in_pat");
                c.nVisitNO = N(r, "visit_no");
                c.dtVisitDate = DT(r, "visit_date");
                c.strDiag = S(r, "diag");
                c.strDoctor = S(r, "doctor");
                c.strDeptCode = S(r, "dept_code");
                c.strDeptName = S(r, "dept_name");
                c.dCharge = D(r, "charge");
                return c;
            });
        }
    }
}

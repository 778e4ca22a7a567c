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
        public int GetOutpatientInfo(DateTime dtVisitDate, int nVisitNo, ref IHDOutpatientInfo clsOutpatientInfo)
        {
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
            clsOutpatientInfo.strUnitName = ReadString(clsRow, "unit_in_contract");
            return list.Count;
        }

        /// <summary>
        /// 病人的门诊就诊记录；不查退号时略去已退号的
        /// </summary>
        public int GetClinicRecords(IHDVisitAndDiagnoseQuery clsVisitAndDiagnoseQuery, ref IHDVisitInfoList clsList)
        {
            string strSql = "SELECT visit_no, visit_date, dept_name, diag_code FROM clinic_master WHERE patient_id = :patient_id";
            if (clsVisitAndDiagnoseQuery.bSearchReturned != true)
            {
                strSql += " AND returned_date IS NULL";
            }
            return Fill(clsList, Sql(strSql + " ORDER BY visit_date, visit_no").SetParam("patient_id", clsVisitAndDiagnoseQuery.strPatientID), clsRow =>
            {
                IHDVisitInfo clsVisitInfo = new IHDVisitInfo();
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
                clsVisitRecord.strPatientID = strPatientID;
                clsVisitRecord.blnIsInPat = (bool)ReadValue(clsRow, "in_pat");
                clsVisitRecord.nVisitNO = ReadInt(clsRow, "visit_no");
                clsVisitRecord.dtVisitDate = ReadDateTime(clsRow, "visit_date");
                clsVisitRecord.strDiag = ReadString(clsRow, "diag");
                clsVisitRecord.strDoctor = ReadString(clsRow, "doctor");
                clsVisitRecord.strDeptCode = ReadString(clsRow, "dept_code");
                clsVisitRecord.strDeptName = ReadString(clsRow, "dept_name");
                clsVisitRecord.dCharge = ReadDouble(clsRow, "charge");
                return clsVisitRecord;
            });
        }
    }
}

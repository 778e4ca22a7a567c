using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalDAO
    {
        /// <summary>
        /// 记一条在院记录
        /// </summary>
        public int InsertInPatBasicInfo(IHDInPatBasicInfo clsInPatBasicInfo)
        {
            return Execute(Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no, admission_date_time,"
                + " adm_ward_date_time, diagnosis, patient_condition, nursing_class, doctor_in_charge, operating_date, billing_date_time,"
                + " prepayments, total_costs, total_charges) VALUES (:patient_id, :visit_id, :ward_code, :dept_code, :bed_no,"
                + " :admission_date_time, :adm_ward_date_time, :diagnosis, :patient_condition, :nursing_class, :doctor_in_charge,"
                + " :operating_date, :billing_date_time, :prepayments, :total_costs, :total_charges)")
                .SetParam("patient_id", clsInPatBasicInfo.strPatientID).SetParam("visit_id", clsInPatBasicInfo.nVisitID).SetParam("ward_code", clsInPatBasicInfo.strWardCode).SetParam("dept_code", clsInPatBasicInfo.strDeptCode)
                .SetParam("bed_no", clsInPatBasicInfo.nBedNo).SetParam("admission_date_time", clsInPatBasicInfo.dtAdmissionDateTime).SetParam("adm_ward_date_time", clsInPatBasicInfo.dtAdmWardDateTime)
                .SetParam("diagnosis", clsInPatBasicInfo.strDiagnosis).SetParam("patient_condition", clsInPatBasicInfo.ePatCondition).SetParam("nursing_class", clsInPatBasicInfo.eNursingClass)
                .SetParam("doctor_in_charge", clsInPatBasicInfo.strDoctorInCharge).SetParam("operating_date", clsInPatBasicInfo.dtOperatingDate).SetParam("billing_date_time", clsInPatBasicInfo.dtBillingDateTime)
                .SetParam("prepayments", clsInPatBasicInfo.dPrepayments).SetParam("total_costs", clsInPatBasicInfo.dTotalCosts).SetParam("total_charges", clsInPatBasicInfo.dTotalCharges));
        }

        /// <summary>
        /// 删病人的在院记录
        /// </summary>
        public int DeletePatsInHospital(string strPatientID)
        {
            return Execute(Sql("DELETE FROM pats_in_hospital WHERE patient_id = :patient_id").SetParam("patient_id", strPatientID));
        }
    }
}

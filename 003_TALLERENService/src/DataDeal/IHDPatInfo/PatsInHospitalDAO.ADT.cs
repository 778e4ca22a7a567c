using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalDAO
    {
        /// <summary>
        /// 记一条在院记录
        /// </summary>
        public int InsertInPatBasicInfo(IHDInPatBasicInfo c)
        {
            return Execute(Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no, admission_date_time,"
                + " adm_ward_date_time, diagnosis, patient_condition, nursing_class, doctor_in_charge, operating_date, billing_date_time,"
                + " prepayments, total_costs, total_charges) VALUES (:patient_id, :visit_id, :ward_code, :dept_code, :bed_no,"
                + " :admission_date_time, :adm_ward_date_time, :diagnosis, :patient_condition, :nursing_class, :doctor_in_charge,"
                + " :operating_date, :billing_date_time, :prepayments, :total_costs, :total_charges)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("ward_code", c.strWardCode).P("dept_code", c.strDeptCode)
                .P("bed_no", c.nBedNo).P("admission_date_time", c.dtAdmissionDateTime).P("adm_ward_date_time", c.dtAdmWardDateTime)
                .P("diagnosis", c.strDiagnosis).P("patient_condition", c.ePatCondition).P("nursing_class", c.eNursingClass)
                .P("doctor_in_charge", c.strDoctorInCharge).P("operating_date", c.dtOperatingDate).P("billing_date_time", c.dtBillingDateTime)
                .P("prepayments", c.dPrepayments).P("total_costs", c.dTotalCosts).P("total_charges", c.dTotalCharges));
        }

        /// <summary>
        /// 删病人的在院记录
        /// </summary>
        public int DeletePatsInHospital(string strPatientID)
        {
            return Execute(Sql("DELETE FROM pats_in_hospital WHERE patient_id = :patient_id").P("patient_id", strPatientID));
        }
    }
}

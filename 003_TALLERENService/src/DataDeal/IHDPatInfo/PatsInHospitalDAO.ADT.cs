using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalDAO
    {
        /// <summary>
        /// 改在院记录的病区、科室、床位、入科时间、诊断、病情、护理等级、手术日期与经治医生
        /// </summary>
        public int UpdateInPatBasicInfo(IHDInPatBasicInfo c)
        {
            return Execute(Sql("UPDATE pats_in_hospital SET ward_code = :ward_code, dept_code = :dept_code, bed_no = :bed_no,"
                + " adm_ward_date_time = :adm_ward_date_time, diagnosis = :diagnosis, patient_condition = :patient_condition,"
                + " nursing_class = :nursing_class, operating_date = :operating_date, doctor_in_charge = :doctor_in_charge"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("ward_code", c.strWardCode).P("dept_code", c.strDeptCode).P("bed_no", c.nBedNo).P("adm_ward_date_time", c.dtAdmWardDateTime)
                .P("diagnosis", c.strDiagnosis).P("patient_condition", c.ePatCondition).P("nursing_class", c.eNursingClass)
                .P("operating_date", c.dtOperatingDate).P("doctor_in_charge", c.strDoctorInCharge)
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID));
        }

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

using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class ClinicMasterDAO
    {
        /// <summary>
        /// 插入就诊记录
        /// </summary>
        public int InsertClinlicMaster(IHDClinicMaster c)
        {
            return Execute(Sql("INSERT INTO clinic_master (visit_date, visit_no, registeration_status, visit_special_clinic, mr_provider_indicator, name, patient_id,"
                + " clinic_type, serial_no, returned_date, identity, charge_type, sex, age, insurance_type, dept_name, visit_dept, registering_date, doctor,"
                + " clinic_label, name_phonetic, insurance_no, unit_in_contract, first_visit_indicator, symptom, regist_fee, clinic_fee, other_fee,"
                + " clinic_charge, operator, returned_operator, outp_id, diag_code, visit_time_desc, pay_way) VALUES (:visit_date, :visit_no,"
                + " :registeration_status, :visit_special_clinic, :mr_provider_indicator, :name, :patient_id, :clinic_type, :serial_no, :returned_date,"
                + " :identity, :charge_type, :sex, :age, :insurance_type, :dept_name, :visit_dept, :registering_date, :doctor, :clinic_label,"
                + " :name_phonetic, :insurance_no, :unit_in_contract, :first_visit_indicator, :symptom, :regist_fee, :clinic_fee, :other_fee,"
                + " :clinic_charge, :operator, :returned_operator, :outp_id, :diag_code, :visit_time_desc, :pay_way)")
                .P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNO).P("registeration_status", c.nRegisterationStatus)
                .P("visit_special_clinic", c.strVisitSpecialClinic).P("mr_provider_indicator", c.nMRProviderIndicator).P("name", c.strName)
                .P("patient_id", c.strPatientID).P("clinic_type", c.strClinicType).P("serial_no", c.nSerialNO).P("returned_date", c.dtReturnedDate)
                .P("identity", c.strIdentity).P("charge_type", c.strChargeType).P("sex", c.strSex).P("age", c.nAge)
                .P("insurance_type", c.strInsuranceType).P("dept_name", c.strDeptName).P("visit_dept", c.strVisitDept)
                .P("registering_date", c.dtRegisteringDate).P("doctor", c.strDoctor).P("clinic_label", c.strClinicLabel)
                .P("name_phonetic", c.strNamePhonetic).P("insurance_no", c.strInsuranceNo).P("unit_in_contract", c.strUnitInContract)
                .P("first_visit_indicator", c.nFirstVisitIndicator).P("symptom", c.strSymptom).P("regist_fee", c.dRegistFee)
                .P("clinic_fee", c.dClinicFee).P("other_fee", c.dOtherFee).P("clinic_charge", c.dClinicCharge).P("operator", c.strOperator)
                .P("returned_operator", c.strReturnedOperator).P("outp_id", c.nOutpId).P("diag_code", c.strDiagCode)
                .P("visit_time_desc", c.strVisitTimeDesc).P("pay_way", c.chPayWay));
        }

        /// <summary>
        /// 按就诊日期和就诊号改接诊医生
        /// </summary>
        public int UpdateDoctorByDateAndNO(DateTime dtVisitDate, int nVisitNO, string strDoctor)
        {
            return Execute(Sql("UPDATE clinic_master SET doctor = :doctor WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .P("doctor", strDoctor).P("visit_date", dtVisitDate).P("visit_no", nVisitNO));
        }
    }
}

using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class ClinicMasterDAO
    {
        /// <summary>
        /// 插入就诊记录
        /// </summary>
        public int InsertClinlicMaster(IHDClinicMaster clsClinicMaster)
        {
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
            return Execute(Sql("UPDATE clinic_master SET doctor = :doctor WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .SetParam("doctor", strDoctor).SetParam("visit_date", dtVisitDate).SetParam("visit_no", nVisitNO));
        }
    }
}

using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class ClinicMasterDAO
    {
        /// <summary>
        /// 就诊记录行
        /// </summary>
        internal static IHDClinicMaster ReadClinicMaster(IDictionary r)
        {
            IHDClinicMaster c = new IHDClinicMaster();
            c.dtVisitDate = DT(r, "visit_date");
            c.nVisitNO = N(r, "visit_no");
            c.nRegisterationStatus = N(r, "registeration_status") ?? 0;
            c.strVisitSpecialClinic = S(r, "visit_special_clinic");
            c.nMRProviderIndicator = N(r, "mr_provider_indicator");
            c.strName = S(r, "name");
            c.strPatientID = S(r, "patient_id");
            c.strClinicType = S(r, "clinic_type");
            c.nSerialNO = N(r, "serial_no");
            c.dtReturnedDate = DT(r, "returned_date");
            c.strIdentity = S(r, "identity");
            c.strChargeType = S(r, "charge_type");
            c.strSex = S(r, "sex");
            c.nAge = N(r, "age");
            c.strInsuranceType = S(r, "insurance_type");
            c.strDeptName = S(r, "dept_name");
            c.strVisitDept = S(r, "visit_dept");
            c.dtRegisteringDate = DT(r, "registering_date");
            c.strDoctor = S(r, "doctor");
            c.strClinicLabel = S(r, "clinic_label");
            c.strNamePhonetic = S(r, "name_phonetic");
            c.strInsuranceNo = S(r, "insurance_no");
            c.strUnitInContract = S(r, "unit_in_contract");
            c.nFirstVisitIndicator = N(r, "first_visit_indicator");
            c.strSymptom = S(r, "symptom");
            c.dRegistFee = D(r, "regist_fee");
            c.dClinicFee = D(r, "clinic_fee");
            c.dOtherFee = D(r, "other_fee");
            c.dClinicCharge = D(r, "clinic_charge");
            c.strOperator = S(r, "operator");
            c.strReturnedOperator = S(r, "returned_operator");
            c.nOutpId = N(r, "outp_id");
            c.strDiagCode = S(r, "diag_code");
            c.strVisitTimeDesc = S(r, "visit_time_desc");
            c.chPayWay = C(r, "pay_way");
            return c;
        }
    }
}

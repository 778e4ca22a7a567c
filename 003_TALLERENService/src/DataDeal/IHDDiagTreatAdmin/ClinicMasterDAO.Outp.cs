using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class ClinicMasterDAO
    {
        /// <summary>
        /// 就诊记录行
        /// </summary>
        internal static IHDClinicMaster ReadClinicMaster(IDictionary clsRow)
        {
            IHDClinicMaster clsClinicMaster = new IHDClinicMaster();
            clsClinicMaster.dtVisitDate = ReadDateTime(clsRow, "visit_date");
            clsClinicMaster.nVisitNO = ReadInt(clsRow, "visit_no");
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
            clsClinicMaster.chPayWay = ReadChar(clsRow, "pay_way");
            return clsClinicMaster;
        }
    }
}

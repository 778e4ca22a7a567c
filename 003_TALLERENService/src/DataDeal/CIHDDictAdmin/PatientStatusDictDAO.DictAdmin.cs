using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class PatientStatusDictDAO
    {
        /// <summary>
        /// 病情状态字典，按序号排序
        /// </summary>
        public int GetPatientStatusList(ref IHDPatientStatusList clsListPatientStatus)
        {
            return Fill(clsListPatientStatus, Sql("SELECT serial_no, patient_status_code, patient_status_name, input_code FROM patient_status_dict ORDER BY serial_no"), r =>
            {
                IHDPatientStatus cls = new IHDPatientStatus();
                cls.nSerialNo = N(r, "serial_no");
                cls.ePatientStatusCode = E<IHDEnumPatientStatus>(r, "patient_status_code");
                cls.strPatientStatusName = S(r, "patient_status_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

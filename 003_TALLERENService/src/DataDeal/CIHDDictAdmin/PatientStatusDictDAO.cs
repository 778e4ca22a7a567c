/*
 * Reads every row of patient_status_dict in serial_no order and adds each one to the caller's
 * IHDPatientStatusList as an IHDPatientStatus through Fill.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusDictDAO：数据访问
    /// </summary>
    public class PatientStatusDictDAO : DAOBase
    {
        public PatientStatusDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病情状态字典，按序号排序
        /// </summary>
        public int GetPatientStatusList(ref IHDPatientStatusList clsListPatientStatus)
        {
            // serial_no sets the order, and there is no filter.
            return Fill(clsListPatientStatus, Sql("SELECT serial_no, patient_status_code, patient_status_name, input_code FROM patient_status_dict ORDER BY serial_no"), clsRow =>
            {
                IHDPatientStatus cls = new IHDPatientStatus();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The status code goes through ReadEnum into IHDEnumPatientStatus rather than
                // being kept as text.
                cls.ePatientStatusCode = ReadEnum<IHDEnumPatientStatus>(clsRow, "patient_status_code");
                cls.strPatientStatusName = ReadString(clsRow, "patient_status_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

/*
 * Loads all of pat_adm_condition_dict in serial_no order into the caller's IHDPatAdmConditionList,
 * using Fill with a row mapper that builds one IHDPatAdmCondition per row.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatAdmConditionDictDAO：数据访问
    /// </summary>
    public class PatAdmConditionDictDAO : DAOBase
    {
        public PatAdmConditionDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 入院病情字典，按序号排序
        /// </summary>
        public int GetPatAdmConditionList(ref IHDPatAdmConditionList clsListPatAdmCondition)
        {
            // No filter is applied, so the whole dictionary comes back on every call.
            return Fill(clsListPatAdmCondition, Sql("SELECT serial_no, pat_adm_condition, patient_status_name, input_code FROM pat_adm_condition_dict ORDER BY serial_no"), clsRow =>
            {
                IHDPatAdmCondition cls = new IHDPatAdmCondition();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The condition code goes through ReadEnum into IHDEnumPatAdmCondition.
                cls.ePatAdmCondition = ReadEnum<IHDEnumPatAdmCondition>(clsRow, "pat_adm_condition");
                cls.strPatientStatusName = ReadString(clsRow, "patient_status_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

/*
 * Loads the whole patient_status_chg_dict table in serial_no order into the caller's
 * IHDPatStatusChgList, mapping each row to an IHDPatStatusChg through Fill.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientStatusChgDictDAO：数据访问
    /// </summary>
    public class PatientStatusChgDictDAO : DAOBase
    {
        public PatientStatusChgDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人状态变化字典，按序号排序
        /// </summary>
        public int GetPatStatusChgList(ref IHDPatStatusChgList clsListPatStatusChg)
        {
            // There is no WHERE clause, so each call returns every dictionary row.
            return Fill(clsListPatStatusChg, Sql("SELECT serial_no, pat_status_chg_code, pat_status_chg_name, input_code FROM patient_status_chg_dict ORDER BY serial_no"), clsRow =>
            {
                IHDPatStatusChg cls = new IHDPatStatusChg();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The change code is read with ReadEnum as IHDEnumPatStatusChg, while the name and
                // input code stay strings.
                cls.ePatStatusChgCode = ReadEnum<IHDEnumPatStatusChg>(clsRow, "pat_status_chg_code");
                cls.strPatStatusChgName = ReadString(clsRow, "pat_status_chg_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

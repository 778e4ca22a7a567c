/*
 * Reads patient_class_dict in serial_no order and adds one IHDPatClass per row to the caller's
 * list through Fill.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PatientClassDictDAO：数据访问
    /// </summary>
    public class PatientClassDictDAO : DAOBase
    {
        public PatientClassDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人类型字典，按序号排序
        /// </summary>
        public int GetPatClassList(ref IHDPatClassList clsListPatClass)
        {
            // Every row is loaded, and serial_no decides the list order.
            return Fill(clsListPatClass, Sql("SELECT serial_no, pat_class, pat_class_name, input_code FROM patient_class_dict ORDER BY serial_no"), clsRow =>
            {
                IHDPatClass cls = new IHDPatClass();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // Unlike the enum-coded dictionaries, the class code is read as a single char with
                // ReadChar.
                cls.chPatClass = ReadChar(clsRow, "pat_class");
                cls.strPatClassName = ReadString(clsRow, "pat_class_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

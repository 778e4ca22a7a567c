/*
 * Loads the nursing class dictionary into a caller's list in serial-number order. The class code
 * is converted to IHDEnumNursingClass.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NursingClassDictDAO：数据访问
    /// </summary>
    public class NursingClassDictDAO : DAOBase
    {
        public NursingClassDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 护理等级字典，按序号排序
        /// </summary>
        public int GetNursingClassList(ref IHDNursingClassList clsListNursingClass)
        {
            // Each row becomes a new IHDNursingClass with four fields. The returned count comes
            // from Fill.
            return Fill(clsListNursingClass, Sql("SELECT serial_no, nursing_class_code, nursing_class_name, input_code FROM nursing_class_dict ORDER BY serial_no"), clsRow =>
            {
                IHDNursingClass cls = new IHDNursingClass();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // nursing_class_code goes through ReadEnum rather than being kept as text.
                cls.eNursingClassCode = ReadEnum<IHDEnumNursingClass>(clsRow, "nursing_class_code");
                cls.strNursingClassName = ReadString(clsRow, "nursing_class_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

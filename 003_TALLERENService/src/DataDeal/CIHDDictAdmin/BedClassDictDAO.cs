/*
 * Loads every row of bed_class_dict, ordered by serial_no, into the caller's IHDBedClassList. Fill
 * runs the SQL built by Sql and calls the lambda once per row to turn it into an IHDBedClass.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BedClassDictDAO：数据访问
    /// </summary>
    public class BedClassDictDAO : DAOBase
    {
        public BedClassDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 床位等级字典，按序号排序
        /// </summary>
        public int GetBedClassList(ref IHDBedClassList clsListBedClass)
        {
            // The ref list is never reassigned here, so the caller's own object is the one filled;
            // the int returned is whatever Fill reports.
            return Fill(clsListBedClass, Sql("SELECT serial_no, bed_class_code, bed_class_name, input_code FROM bed_class_dict ORDER BY serial_no"), clsRow =>
            {
                IHDBedClass cls = new IHDBedClass();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strBedClassCode = ReadString(clsRow, "bed_class_code");
                cls.strBedClassName = ReadString(clsRow, "bed_class_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

/*
 * Reads the whole staff group class dictionary, each row's serial number and class name, into the
 * caller's list in serial number order.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorAdmin
{
    /// <summary>
    /// StaffGroupClassDictDAO：数据访问
    /// </summary>
    public class StaffGroupClassDictDAO : DAOBase
    {
        public StaffGroupClassDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 全部员工组类，按序号
        /// </summary>
        public int GetStaffGroupClassList(ref IHDStaffGroupClassList clsListStaffGroupClass)
        {
            // There is no filter or parameter, so every row of staff_group_class_dict is mapped.
            return Fill(clsListStaffGroupClass, Sql("SELECT serial_no, group_class FROM staff_group_class_dict ORDER BY serial_no"), clsRow =>
            {
                LANNEVELStaffGroupClassDict cls = new LANNEVELStaffGroupClassDict();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strGroupClass = ReadString(clsRow, "group_class");
                return cls;
            });
        }
    }
}

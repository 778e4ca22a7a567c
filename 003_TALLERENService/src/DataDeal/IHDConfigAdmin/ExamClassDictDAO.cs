/*
 * Loads every exam class from exam_class_dict with its serial number, code, name and input code.
 * Rows are sorted by serial_no, and exam_class_code breaks ties, so classes that share a serial
 * number still come back in a fixed order.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamClassDictDAO：数据访问
    /// </summary>
    public class ExamClassDictDAO : DAOBase
    {
        public ExamClassDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 检查类别，按序号
        /// </summary>
        public int GetExamClassList(ref IHDExamClassList clsListExamClass)
        {
            return Fill(clsListExamClass, Sql("SELECT serial_no, exam_class_code, exam_class_name, input_code FROM exam_class_dict ORDER BY serial_no, exam_class_code"), clsRow =>
            {
                IHDExamClass cls = new IHDExamClass();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strExamClassCode = ReadString(clsRow, "exam_class_code");
                cls.strExamClassName = ReadString(clsRow, "exam_class_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

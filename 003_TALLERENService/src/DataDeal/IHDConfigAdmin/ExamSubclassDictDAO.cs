/*
 * Lists the sub classes of one exam class from exam_subclass_dict, sorted by serial number then
 * sub class name. The parameter is matched against exam_class_name, so callers pass the class name
 * rather than a code, and the mapped rows carry names for both the class and the sub class.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamSubclassDictDAO：数据访问
    /// </summary>
    public class ExamSubclassDictDAO : DAOBase
    {
        public ExamSubclassDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 检查类别下的子类，按序号
        /// </summary>
        public int GetExamSubClassList(string strExamClass, ref IHDExamSubClassList clsListExamSubClass)
        {
            return Fill(clsListExamSubClass, Sql("SELECT serial_no, exam_class_name, exam_sub_class_name, input_code FROM exam_subclass_dict WHERE exam_class_name = :exam_class ORDER BY serial_no, exam_sub_class_name")
                .SetParam("exam_class", strExamClass), clsRow =>
            {
                LANNEVELExamSubClass cls = new LANNEVELExamSubClass();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strExamClassName = ReadString(clsRow, "exam_class_name");
                cls.strExamSubClassName = ReadString(clsRow, "exam_sub_class_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

/*
 * Lists every row of the other exam class dictionary into the caller's list, with no filter.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// OtherExamClassDictDAO：数据访问
    /// </summary>
    public class OtherExamClassDictDAO : DAOBase
    {
        public OtherExamClassDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 其他检查类别，按序号
        /// </summary>
        public int GetOtherExamClassList(ref IHDOtherExamClassDictList clsListOtherExamClass)
        {
            // other_class_code orders rows that share the same serial_no.
            return Fill(clsListOtherExamClass, Sql("SELECT serial_no, other_class_code, other_class_name, input_code FROM other_exam_class_dict ORDER BY serial_no, other_class_code"), clsRow =>
            {
                IHDOtherExamClassDict cls = new IHDOtherExamClassDict();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The class code is read as a single char through ReadChar, not as a string.
                cls.chOtherClassCode = ReadChar(clsRow, "other_class_code");
                cls.strOtherClassName = ReadString(clsRow, "other_class_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

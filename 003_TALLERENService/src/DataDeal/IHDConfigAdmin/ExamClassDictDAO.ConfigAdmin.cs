using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class ExamClassDictDAO
    {
        /// <summary>
        /// 检查类别，按序号
        /// </summary>
        public int GetExamClassList(ref IHDExamClassList clsListExamClass)
        {
            return Fill(clsListExamClass, Sql("SELECT serial_no, exam_class_code, exam_class_name, input_code FROM exam_class_dict ORDER BY serial_no, exam_class_code"), r =>
            {
                IHDExamClass cls = new IHDExamClass();
                cls.nSerialNo = N(r, "serial_no");
                cls.strExamClassCode = S(r, "exam_class_code");
                cls.strExamClassName = S(r, "exam_class_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class ExamSubclassDictDAO
    {
        /// <summary>
        /// 检查类别下的子类，按序号
        /// </summary>
        public int GetExamSubClassList(string strExamClass, ref IHDExamSubClassList clsListExamSubClass)
        {
            return Fill(clsListExamSubClass, Sql("SELECT serial_no, exam_class_name, exam_sub_class_name, input_code FROM exam_subclass_dict WHERE exam_class_name = :exam_class ORDER BY serial_no, exam_sub_class_name")
                .P("exam_class", strExamClass), r =>
            {
                LANNEVELExamSubClass cls = new LANNEVELExamSubClass();
                cls.nSerialNo = N(r, "serial_no");
                cls.strExamClassName = S(r, "exam_class_name");
                cls.strExamSubClassName = S(r, "exam_sub_class_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

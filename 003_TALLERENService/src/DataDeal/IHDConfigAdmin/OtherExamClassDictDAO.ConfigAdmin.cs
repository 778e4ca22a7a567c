using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class OtherExamClassDictDAO
    {
        /// <summary>
        /// 其他检查类别，按序号
        /// </summary>
        public int GetOtherExamClassList(ref IHDOtherExamClassDictList clsListOtherExamClass)
        {
            return Fill(clsListOtherExamClass, Sql("SELECT serial_no, other_class_code, other_class_name, input_code FROM other_exam_class_dict ORDER BY serial_no, other_class_code"), r =>
            {
                IHDOtherExamClassDict cls = new IHDOtherExamClassDict();
                cls.nSerialNo = N(r, "serial_no");
                cls.chOtherClassCode = C(r, "other_class_code");
                cls.strOtherClassName = S(r, "other_class_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

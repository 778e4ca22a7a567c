using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class WoundGradeDictDAO
    {
        /// <summary>
        /// 切口等级字典，按序号排序
        /// </summary>
        public int GetWoundGradeList(ref IHDWoundGradeList clsListWoundGrade)
        {
            return Fill(clsListWoundGrade, Sql("SELECT serial_no, wound_grade_code, wound_grade_name, input_code FROM wound_grade_dict ORDER BY serial_no"), r =>
            {
                IHDWoundGrade cls = new IHDWoundGrade();
                cls.nSerialNO = N(r, "serial_no");
                cls.chWoundGradeCode = C(r, "wound_grade_code");
                cls.strWoundGradeName = S(r, "wound_grade_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

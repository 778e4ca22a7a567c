/*
 * Reads the wound-grade dictionary into a caller's list, one item per row ordered by serial_no. It
 * uses the same Fill-and-read pattern as the other dictionary DAOs.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// WoundGradeDictDAO：数据访问
    /// </summary>
    public class WoundGradeDictDAO : DAOBase
    {
        public WoundGradeDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 切口等级字典，按序号排序
        /// </summary>
        public int GetWoundGradeList(ref IHDWoundGradeList clsListWoundGrade)
        {
            // Fill empties the list before adding rows, and the returned count is the number of
            // rows read.
            return Fill(clsListWoundGrade, Sql("SELECT serial_no, wound_grade_code, wound_grade_name, input_code FROM wound_grade_dict ORDER BY serial_no"), clsRow =>
            {
                IHDWoundGrade cls = new IHDWoundGrade();
                cls.nSerialNO = ReadInt(clsRow, "serial_no");
                // A code such as "II" is cut to its first character 'I'. An empty string or NULL
                // gives null.
                cls.chWoundGradeCode = ReadChar(clsRow, "wound_grade_code");
                cls.strWoundGradeName = ReadString(clsRow, "wound_grade_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

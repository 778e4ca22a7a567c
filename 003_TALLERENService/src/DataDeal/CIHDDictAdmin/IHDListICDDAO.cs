/*
 * Reads the whole new-to-old diagnosis code comparison table into a caller's list, one IHDICD
 * object per row. It returns the count that Fill gives back.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDListICDDAO：数据访问
    /// </summary>
    public class IHDListICDDAO : DAOBase
    {
        public IHDListICDDAO(ISession session) : base(session) { }

        /// <summary>
        /// 新旧 ICD 编码对照，按序号排序
        /// </summary>
        public int GetICDInfo(ref IHDICDList clsListICD)
        {
            // Rows are ordered by new code, then old code. A new code mapped to several old codes
            // therefore shows up as adjacent entries, with its old codes in ascending order.
            return Fill(clsListICD, Sql("SELECT new_code, old_code, new_diagnosis_name, old_diagnosis_name, new_input_code, old_input_code FROM diagnosis_code_compare ORDER BY new_code, old_code"), clsRow =>
            {
                IHDICD cls = new IHDICD();
                cls.strNewCode = ReadString(clsRow, "new_code");
                cls.strOldCode = ReadString(clsRow, "old_code");
                cls.strNewDiagnosisName = ReadString(clsRow, "new_diagnosis_name");
                cls.strOldDiagnosisName = ReadString(clsRow, "old_diagnosis_name");
                cls.strNewInputCode = ReadString(clsRow, "new_input_code");
                // The old_input_code column goes into the field named strIOldnputCode.
                cls.strIOldnputCode = ReadString(clsRow, "old_input_code");
                return cls;
            });
        }
    }
}

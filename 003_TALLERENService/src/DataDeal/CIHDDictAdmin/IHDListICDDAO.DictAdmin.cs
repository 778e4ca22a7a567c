using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IHDListICDDAO
    {
        /// <summary>
        /// 新旧 ICD 编码对照，按序号排序
        /// </summary>
        public int GetICDInfo(ref IHDICDList clsListICD)
        {
            return Fill(clsListICD, Sql("SELECT new_code, old_code, new_diagnosis_name, old_diagnosis_name, new_input_code, old_input_code FROM diagnosis_code_compare ORDER BY new_code, old_code"), r =>
            {
                IHDICD cls = new IHDICD();
                cls.strNewCode = S(r, "new_code");
                cls.strOldCode = S(r, "old_code");
                cls.strNewDiagnosisName = S(r, "new_diagnosis_name");
                cls.strOldDiagnosisName = S(r, "old_diagnosis_name");
                cls.strNewInputCode = S(r, "new_input_code");
                cls.strIOldnputCode = S(r, "old_input_code");
                return cls;
            });
        }
    }
}

using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DiagnosisCodeCompareDAO
    {
        /// <summary>
        /// 新诊断编码对应的旧编码
        /// </summary>
        public int GetICDOldCode(string strNewCode, ref List<string> strListOldCode)
        {
            return Fill(strListOldCode, Sql("SELECT old_code FROM diagnosis_code_compare WHERE new_code = :new_code ORDER BY old_code").SetParam("new_code", strNewCode), clsRow => ReadString(clsRow, "old_code"));
        }
    }
}

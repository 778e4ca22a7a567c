/*
 * Reads the old diagnosis codes paired with one new code into the caller's list, one string for
 * each matching row.
 */
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisCodeCompareDAO：数据访问
    /// </summary>
    public class DiagnosisCodeCompareDAO : DAOBase
    {
        public DiagnosisCodeCompareDAO(ISession session) : base(session) { }

        /// <summary>
        /// 新诊断编码对应的旧编码
        /// </summary>
        public int GetICDOldCode(string strNewCode, ref List<string> strListOldCode)
        {
            // Rows arrive sorted by old_code, so old codes B2 and A1 come back as A1, B2.
            return Fill(strListOldCode, Sql("SELECT old_code FROM diagnosis_code_compare WHERE new_code = :new_code ORDER BY old_code").SetParam("new_code", strNewCode), clsRow => ReadString(clsRow, "old_code"));
        }
    }
}

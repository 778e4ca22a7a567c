/*
 * Answers two diagnosis_dict lookups and reports how many rows matched for each. One writes the
 * code for a diagnosis name into a ref string, and the other appends the infect_indicator values
 * for a code to a caller's list.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisDictDAO：数据访问
    /// </summary>
    public class DiagnosisDictDAO : DAOBase
    {
        public DiagnosisDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 诊断名称对应的诊断编码，名称必填
        /// </summary>
        public int GetDiagnosisCode(string strDiagnosisName, ref string strDiagnosisCode)
        {
            // Several codes can share a name, and sorting by code makes the lowest one win; for
            // example, codes B01 and A02 give A02 with a return of 2.
            IList<IDictionary> list = Select(Sql("SELECT diagnosis_code FROM diagnosis_dict WHERE diagnosis_name = :name ORDER BY diagnosis_code").SetParam("name", strDiagnosisName));
            // With no match, strDiagnosisCode keeps whatever the caller put in it and 0 is
            // returned.
            if (list.Count > 0)
            {
                strDiagnosisCode = ReadString(list[0], "diagnosis_code");
            }
            return list.Count;
        }

        /// <summary>
        /// 诊断编码的传染病标志（每行一个）
        /// </summary>
        public int GetDiagnosisInfectIndicator(string strDiagnosisCode, ref List<string> strListInfectIndicator)
        {
            return Fill(strListInfectIndicator, Sql("SELECT infect_indicator FROM diagnosis_dict WHERE diagnosis_code = :code ORDER BY infect_indicator").SetParam("code", strDiagnosisCode), clsRow => ReadString(clsRow, "infect_indicator"));
        }
    }
}

using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DiagnosisCodeCompareRules
    {
        /// <summary>
        /// 新诊断编码对应的旧编码，新编码必填
        /// </summary>
        public int GetICDOldCode(string strNewCode, ref List<string> strListOldCode)
        {
            m_clsValidate.CheckRequired(strNewCode, "strNewCode");
            m_clsValidate.CheckRequired(strListOldCode, "strListOldCode");
            return m_clsDAO.GetICDOldCode(strNewCode, ref strListOldCode);
        }
    }
}

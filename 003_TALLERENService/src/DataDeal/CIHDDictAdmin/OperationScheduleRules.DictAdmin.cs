using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class OperationScheduleRules
    {
        /// <summary>
        /// 手术注意事项
        /// </summary>
        public int GetNoteonOperation(ref List<string> strListNote)
        {
            m_clsValidate.CheckRequired(strListNote, "strListNote");
            return m_clsDAO.GetNoteonOperation(ref strListNote);
        }
    }
}

using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    public partial class IHDInHosPrescListRules
    {
        /// <summary>
        /// 病人的住院处方，病人ID与列表必填
        /// </summary>
        public int SearchInpPresc(string strPatientId, List<int> nListVisitId, ref IHDInHosPrescList clsList)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsList, "clsListInHosPresc");
            return m_clsDAO.SearchInpPresc(strPatientId, nListVisitId, ref clsList);
        }
    }
}

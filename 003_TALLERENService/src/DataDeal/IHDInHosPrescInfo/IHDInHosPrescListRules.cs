/*
 * Checks the patient ID and the result list, then forwards the search to IHDInHosPrescListDAO and
 * returns its prescription count.
 */
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInHosPrescListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDInHosPrescListRules : RulesBase<IHDInHosPrescListDAO, IHDInHosPrescListValidate>
    {
        public IHDInHosPrescListRules(IHDInHosPrescListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人的住院处方，病人ID与列表必填
        /// </summary>
        public int SearchInpPresc(string strPatientId, List<int> nListVisitId, ref IHDInHosPrescList clsList)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsList, "clsListInHosPresc");
            // nListVisitId is not checked: a null or empty list reaches the DAO and means every
            // visit.
            return m_clsDAO.SearchInpPresc(strPatientId, nListVisitId, ref clsList);
        }
    }
}

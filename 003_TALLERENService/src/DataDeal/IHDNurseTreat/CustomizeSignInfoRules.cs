/*
 * Checks that a patient ID and a target list are given, then passes every argument unchanged to
 * the DAO. The visit, dates and item list are not checked here.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CustomizeSignInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class CustomizeSignInfoRules : RulesBase<CustomizeSignInfoDAO, CustomizeSignInfoValidate>
    {
        /// <summary>
        /// The DAO is kept by RulesBase as m_clsDAO.
        /// </summary>
        public CustomizeSignInfoRules(CustomizeSignInfoDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人起止日期间的自定义体征，病人ID必填
        /// </summary>
        public int GetCustomizeSignInfo(string strPatientId, int? nVisitId, DateTime dtFrom, DateTime dtTo, List<string> listItemName, ref IHDVitalSignsRecList clsList)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsList, "clsList");
            // A null nVisitId or a null or empty listItemName widens the query rather than
            // failing.
            return m_clsDAO.GetCustomizeSignInfo(strPatientId, nVisitId, dtFrom, dtTo, listItemName, ref clsList);
        }
    }
}

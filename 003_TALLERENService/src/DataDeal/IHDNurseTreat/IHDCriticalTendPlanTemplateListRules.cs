/*
 * Checks that the query and the target list are given, then returns the DAO's filtered template
 * search unchanged.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDCriticalTendPlanTemplateListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDCriticalTendPlanTemplateListRules : RulesBase<IHDCriticalTendPlanTemplateListDAO, IHDCriticalTendPlanTemplateListValidate>
    {
        /// <summary>
        /// The DAO is stored by RulesBase as m_clsDAO.
        /// </summary>
        public IHDCriticalTendPlanTemplateListRules(IHDCriticalTendPlanTemplateListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 查危重护理计划模板
        /// </summary>
        public int GetCriticalTendPlanTemplate(IHDCriticalTendPlanTemplateQry clsQry, ref IHDCriticalTendPlanTemplateList clsList)
        {
            // The fields of clsQry are not checked; a null field simply drops that filter in the
            // DAO.
            m_clsValidate.CheckRequired(clsQry, "clsQry");
            m_clsValidate.CheckRequired(clsList, "clsList");
            return m_clsDAO.GetCriticalTendPlanTemplate(clsQry, ref clsList);
        }
    }
}

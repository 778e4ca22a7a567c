/*
 * Business rules for critical care plan templates. Insert checks the template and its nSerialNo
 * before handing it to the DAO, which replaces any row with that number. Delete and new-number
 * requests are forwarded unchecked, and every count comes straight from the DAO.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CriticaltendPlanTemplateRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class CriticaltendPlanTemplateRules : RulesBase<CriticaltendPlanTemplateDAO, CriticaltendPlanTemplateValidate>
    {
        /// <summary>
        /// The DAO is stored by RulesBase and used below as m_clsDAO.
        /// </summary>
        public CriticaltendPlanTemplateRules(CriticaltendPlanTemplateDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 按序号删危重护理计划模板
        /// </summary>
        public int DeleteCriticalTendPlanTemplate(int nSerialNo)
        {
            // An unknown serial number deletes nothing, and the DAO then reports 0.
            return m_clsDAO.DeleteCriticalTendPlanTemplate(nSerialNo);
        }

        /// <summary>
        /// 取危重护理计划模板的新序号
        /// </summary>
        public int FetchCriticalTendPlanTemplateID(ref int nSerialNo)
        {
            // The DAO always returns 1; the new number arrives in nSerialNo.
            return m_clsDAO.FetchCriticalTendPlanTemplateID(ref nSerialNo);
        }

        /// <summary>
        /// 保存危重护理计划模板（同序号的旧行换掉），nSerialNo必填
        /// </summary>
        public int InsertCriticalTendPlanTemplate(IHDCriticalTendPlanTemplate clsCriticalTendPlanTemplate)
        {
            // The template is checked before the next line reads its nSerialNo.
            m_clsValidate.CheckRequired(clsCriticalTendPlanTemplate, "clsCriticalTendPlanTemplate");
            m_clsValidate.CheckRequired(clsCriticalTendPlanTemplate.nSerialNo, "clsCriticalTendPlanTemplate.nSerialNo");
            return m_clsDAO.InsertCriticalTendPlanTemplate(clsCriticalTendPlanTemplate);
        }
    }
}

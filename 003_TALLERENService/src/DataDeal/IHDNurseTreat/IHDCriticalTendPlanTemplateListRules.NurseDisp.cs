using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class IHDCriticalTendPlanTemplateListRules
    {
        /// <summary>
        /// 查危重护理计划模板
        /// </summary>
        public int GetCriticalTendPlanTemplate(IHDCriticalTendPlanTemplateQry clsQry, ref IHDCriticalTendPlanTemplateList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsQry");
            m_clsValidate.CheckRequired(clsList, "clsList");
            return m_clsDAO.GetCriticalTendPlanTemplate(clsQry, ref clsList);
        }
    }
}

/*
 * Searches criticaltend_plan_template with optional filters from the query object. Each non-null
 * creator name, ward code, share level or section name adds one equality condition; when all four
 * are null, every template is returned. Rows are mapped by
 * CriticaltendPlanTemplateDAO.ReadCriticalTendPlanTemplate and sorted by section, then serial
 * number.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDCriticalTendPlanTemplateListDAO：数据访问
    /// </summary>
    public class IHDCriticalTendPlanTemplateListDAO : DAOBase
    {
        /// <summary>
        /// The session goes to DAOBase for the Sql and Fill helpers.
        /// </summary>
        public IHDCriticalTendPlanTemplateListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 危重护理计划模板：给了的创建人、病区、共享级别与段名作条件
        /// </summary>
        public int GetCriticalTendPlanTemplate(IHDCriticalTendPlanTemplateQry clsCriticalTendPlanTemplateQry, ref IHDCriticalTendPlanTemplateList clsList)
        {
            // WHERE 1 = 1 lets each filter append " AND ..." without tracking whether it is the
            // first condition.
            StringBuilder sb = new StringBuilder("SELECT * FROM criticaltend_plan_template WHERE 1 = 1");
            // Only null skips a filter; an empty string still adds the condition and matches only
            // rows whose column equals it.
            if (clsCriticalTendPlanTemplateQry.strCreatorName != null)
            {
                sb.Append(" AND creator_name = :creator_name");
            }
            if (clsCriticalTendPlanTemplateQry.strWardCode != null)
            {
                sb.Append(" AND ward_code = :ward_code");
            }
            if (clsCriticalTendPlanTemplateQry.eShareLevel != null)
            {
                sb.Append(" AND share_level = :share_level");
            }
            if (clsCriticalTendPlanTemplateQry.strSectionName != null)
            {
                sb.Append(" AND section_name = :section_name");
            }
            // Binding repeats the four null tests in the same order as the SQL, so each
            // placeholder gets its value. A new filter needs both a condition and a binding.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY section_name, serial_no").ToString());
            if (clsCriticalTendPlanTemplateQry.strCreatorName != null)
            {
                clsQuery.SetParam("creator_name", clsCriticalTendPlanTemplateQry.strCreatorName);
            }
            if (clsCriticalTendPlanTemplateQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsCriticalTendPlanTemplateQry.strWardCode);
            }
            if (clsCriticalTendPlanTemplateQry.eShareLevel != null)
            {
                clsQuery.SetParam("share_level", clsCriticalTendPlanTemplateQry.eShareLevel);
            }
            if (clsCriticalTendPlanTemplateQry.strSectionName != null)
            {
                clsQuery.SetParam("section_name", clsCriticalTendPlanTemplateQry.strSectionName);
            }
            // Each returned row becomes one IHDCriticalTendPlanTemplate in clsList.
            return Fill(clsList, clsQuery, CriticaltendPlanTemplateDAO.ReadCriticalTendPlanTemplate);
        }
    }
}

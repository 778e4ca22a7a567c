using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class IHDCriticalTendPlanTemplateListDAO
    {
        /// <summary>
        /// 危重护理计划模板：给了的创建人、病区、共享级别与段名作条件
        /// </summary>
        public int GetCriticalTendPlanTemplate(IHDCriticalTendPlanTemplateQry q, ref IHDCriticalTendPlanTemplateList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM criticaltend_plan_template WHERE 1 = 1");
            if (q.strCreatorName != null) sb.Append(" AND creator_name = :creator_name");
            if (q.strWardCode != null) sb.Append(" AND ward_code = :ward_code");
            if (q.eShareLevel != null) sb.Append(" AND share_level = :share_level");
            if (q.strSectionName != null) sb.Append(" AND section_name = :section_name");
            ISQLQuery s = Sql(sb.Append(" ORDER BY section_name, serial_no").ToString());
            if (q.strCreatorName != null) s.P("creator_name", q.strCreatorName);
            if (q.strWardCode != null) s.P("ward_code", q.strWardCode);
            if (q.eShareLevel != null) s.P("share_level", q.eShareLevel);
            if (q.strSectionName != null) s.P("section_name", q.strSectionName);
            return Fill(clsList, s, CriticaltendPlanTemplateDAO.ReadCriticalTendPlanTemplate);
        }
    }
}

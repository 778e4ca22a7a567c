/*
 * Searches patients waiting for a bed by any mix of awaited departments, registration date range
 * and patient ID, adds the department name and orders by waiting number. The SQL text is built
 * first and the parameters are bound afterwards. Each step is guarded by the same test, so every
 * placeholder present gets a value.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDWaitBedPatsListDAO：数据访问
    /// </summary>
    public class IHDWaitBedPatsListDAO : DAOBase
    {
        public IHDWaitBedPatsListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 按等候科室、登记时间段与病人ID查等床病人
        /// </summary>
        public int SearchWaitBedPatList(IHDWaitBedPatsQry clsWaitBedPatsQry, ref IHDWaitBedPatsList clsListWaitBedPat)
        {
            // WHERE 1 = 1 lets each optional filter begin with AND, so a query object with every
            // filter unset returns all waiting patients.
            StringBuilder sb = new StringBuilder("SELECT w.*, d.dept_name FROM wait_bed_pats w LEFT JOIN dept_dict d ON d.dept_code = w.dept_wait_for WHERE 1 = 1");
            // A null or empty department list adds no IN clause, which means every department
            // rather than none.
            if (clsWaitBedPatsQry.strListDeptCode != null && clsWaitBedPatsQry.strListDeptCode.Count > 0)
            {
                sb.Append(" AND w.dept_wait_for IN (:depts)");
            }
            if (clsWaitBedPatsQry.dtRegisteringDateFrom != null)
            {
                sb.Append(" AND w.register_date >= :date_from");
            }
            if (clsWaitBedPatsQry.dtRegisteringDateTo != null)
            {
                sb.Append(" AND w.register_date <= :date_to");
            }
            if (clsWaitBedPatsQry.strPatientId != null)
            {
                sb.Append(" AND w.patient_id = :patient_id");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY w.wait_no").ToString());
            if (clsWaitBedPatsQry.strListDeptCode != null && clsWaitBedPatsQry.strListDeptCode.Count > 0)
            {
                // SetParameterList binds all the department codes to the single :depts placeholder
                // as a list for the IN clause.
                clsQuery.SetParameterList("depts", clsWaitBedPatsQry.strListDeptCode);
            }
            if (clsWaitBedPatsQry.dtRegisteringDateFrom != null)
            {
                clsQuery.SetParam("date_from", clsWaitBedPatsQry.dtRegisteringDateFrom);
            }
            if (clsWaitBedPatsQry.dtRegisteringDateTo != null)
            {
                clsQuery.SetParam("date_to", clsWaitBedPatsQry.dtRegisteringDateTo);
            }
            if (clsWaitBedPatsQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsWaitBedPatsQry.strPatientId);
            }
            return Fill(clsListWaitBedPat, clsQuery, clsRow => WaitBedPatsDAO.ReadWaitBedPats(clsRow));
        }
    }
}

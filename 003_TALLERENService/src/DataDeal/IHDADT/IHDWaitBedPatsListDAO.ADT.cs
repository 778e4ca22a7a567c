using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class IHDWaitBedPatsListDAO
    {
        /// <summary>
        /// 按等候科室、登记时间段与病人ID查等床病人
        /// </summary>
        public int SearchWaitBedPatList(IHDWaitBedPatsQry q, ref IHDWaitBedPatsList clsListWaitBedPat)
        {
            StringBuilder sb = new StringBuilder("SELECT w.*, d.dept_name FROM wait_bed_pats w LEFT JOIN dept_dict d ON d.dept_code = w.dept_wait_for WHERE 1 = 1");
            if (q.strListDeptCode != null && q.strListDeptCode.Count > 0) sb.Append(" AND w.dept_wait_for IN (:depts)");
            if (q.dtRegisteringDateFrom != null) sb.Append(" AND w.register_date >= :date_from");
            if (q.dtRegisteringDateTo != null) sb.Append(" AND w.register_date <= :date_to");
            if (q.strPatientId != null) sb.Append(" AND w.patient_id = :patient_id");
            ISQLQuery s = Sql(sb.Append(" ORDER BY w.wait_no").ToString());
            if (q.strListDeptCode != null && q.strListDeptCode.Count > 0) s.SetParameterList("depts", q.strListDeptCode);
            if (q.dtRegisteringDateFrom != null) s.P("date_from", q.dtRegisteringDateFrom);
            if (q.dtRegisteringDateTo != null) s.P("date_to", q.dtRegisteringDateTo);
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            return Fill(clsListWaitBedPat, s, r => WaitBedPatsDAO.ReadWaitBedPats(r));
        }
    }
}

/*
 * Lists in-hospital patients admitted on the database's current date, optionally narrowed to a set
 * of departments and one patient. Personal details come from the master index, and names from the
 * department and bed dictionaries. The SQL text and the parameter bindings are built in two
 * matching passes under the same tests. Rows become objects through the shared reader on
 * PatMasterIndexDAO.
 */
using System.Text;
using DataDeal.IHDPatInfo;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// NewInPatsListDAO：数据访问
    /// </summary>
    public class NewInPatsListDAO : DAOBase
    {
        public NewInPatsListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 入院时间在数据库当天的在院病人，按科室列表、病人ID过滤
        /// </summary>
        public int GetNewInPats(IHDNewInPatsQry clsNewInPatsQry, ref IHDInPatBasicInfoList clsList)
        {
            // A null or empty department list means no department filter, which also keeps an
            // empty IN () out of the SQL.
            bool bDepts = clsNewInPatsQry.strListDeptCode != null && clsNewInPatsQry.strListDeptCode.Count > 0;
            // The admission window is half-open on the database clock: from midnight of
            // CURRENT_DATE up to, but not including, the next midnight. Age is whole years from
            // birth to now.
            StringBuilder sb = new StringBuilder("SELECT h.*, m.name, m.sex, m.inp_no, m.charge_type, m.name_phonetic, m.birth_place, m.date_of_birth,"
                + " m.next_of_kin, m.next_of_kin_phone, m.identity, m.mailing_address, m.zip_code, m.phone_number_home,"
                + " CAST(date_part('year', age(m.date_of_birth)) AS integer) AS age, d.dept_name, b.bed_label"
                + " FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = h.dept_code LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no"
                + " WHERE h.admission_date_time >= CURRENT_DATE AND h.admission_date_time < CURRENT_DATE + 1");
            if (bDepts)
            {
                sb.Append(" AND h.dept_code IN (:depts)");
            }
            if (clsNewInPatsQry.strPatientId != null)
            {
                sb.Append(" AND h.patient_id = :patient_id");
            }
            // The text is complete before any binding, and each binding below sits under the same
            // test as its condition, so every named parameter in the SQL gets a value.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY h.admission_date_time, h.patient_id").ToString());
            if (bDepts)
            {
                clsQuery.SetParameterList("depts", clsNewInPatsQry.strListDeptCode);
            }
            if (clsNewInPatsQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsNewInPatsQry.strPatientId);
            }
            return Fill(clsList, clsQuery, clsRow => PatMasterIndexDAO.ReadInPatBasicInfo(clsRow));
        }
    }
}

/*
 * Looks up one in-hospital patient, by patient ID or by inpatient number, and copies the first
 * matching row into an IHDInpPatInfo supplied by the caller. Both searches share one SELECT and
 * one reader and differ only in the WHERE column.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInpPatInfoDAO：数据访问
    /// </summary>
    public class IHDInpPatInfoDAO : DAOBase
    {
        public IHDInpPatInfoDAO(ISession session) : base(session) { }

        /// <summary>
        /// The inner join to pats_in_hospital keeps only patients that have a row there; the left
        /// join leaves dept_name null when the department code has no dictionary entry.
        /// </summary>
        private const string SELECT_INP_PAT = "SELECT m.patient_id, m.inp_no, m.name, m.charge_type, h.prepayments, d.dept_name FROM pat_master_index m"
            + " JOIN pats_in_hospital h ON h.patient_id = m.patient_id LEFT JOIN dept_dict d ON d.dept_code = h.dept_code";

        /// <summary>
        /// Fills the given object in place and returns the row count, which LIMIT 1 keeps at 0 or
        /// 1; when the count is 0, the object is left as the caller passed it.
        /// </summary>
        private int ReadInpPat(ISQLQuery clsQuery, IHDInpPatInfo clsInpPatInfo)
        {
            IList<IDictionary> list = Select(clsQuery);
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                int nInpNo;
                clsInpPatInfo.strPatientId = ReadString(clsRow, "patient_id");
                // A non-numeric inp_no becomes null instead of failing, while "00123" parses to
                // 123.
                clsInpPatInfo.nInpNo = int.TryParse(ReadString(clsRow, "inp_no"), out nInpNo) ? nInpNo : (int?)null;
                clsInpPatInfo.strName = ReadString(clsRow, "name");
                clsInpPatInfo.strChargeType = ReadString(clsRow, "charge_type");
                clsInpPatInfo.dPrepaments = ReadDouble(clsRow, "prepayments");
                clsInpPatInfo.strDeptName = ReadString(clsRow, "dept_name");
            }
            return list.Count;
        }

        /// <summary>
        /// 按病人ID取在院病人信息（住院号、姓名、费别、预交金、所在科室）
        /// </summary>
        public int SearchPatsInfoByPID(string strPatientId, ref IHDInpPatInfo clsInpPatInfo)
        {
            // ORDER BY h.visit_id DESC with LIMIT 1 picks the highest visit number when several
            // rows match.
            return ReadInpPat(Sql(SELECT_INP_PAT + " WHERE m.patient_id = :patient_id ORDER BY h.visit_id DESC LIMIT 1").SetParam("patient_id", strPatientId), clsInpPatInfo);
        }

        /// <summary>
        /// 按住院号取在院病人信息
        /// </summary>
        public int SearchPatsInfoByInpNo(int? nInpNo, ref IHDInpPatInfo clsInpPatInfo)
        {
            return ReadInpPat(Sql(SELECT_INP_PAT + " WHERE m.inp_no = :inp_no ORDER BY h.visit_id DESC LIMIT 1").SetParam("inp_no", nInpNo.ToString()), clsInpPatInfo);
        }
    }
}

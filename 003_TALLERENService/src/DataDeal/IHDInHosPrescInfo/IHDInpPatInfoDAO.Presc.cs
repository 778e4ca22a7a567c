using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    public partial class IHDInpPatInfoDAO
    {
        private const string SELECT_INP_PAT = "SELECT m.patient_id, m.inp_no, m.name, m.charge_type, h.prepayments, d.dept_name FROM pat_master_index m"
            + " JOIN pats_in_hospital h ON h.patient_id = m.patient_id LEFT JOIN dept_dict d ON d.dept_code = h.dept_code";

        private int ReadInpPat(ISQLQuery s, IHDInpPatInfo c)
        {
            IList list = Select(s) as IList;
            if (list.Count > 0)
            {
                IDictionary r = (IDictionary)list[0];
                int nInpNo;
                c.strPatientId = S(r, "patient_id");
                c.nInpNo = int.TryParse(S(r, "inp_no"), out nInpNo) ? nInpNo : (int?)null;
                c.strName = S(r, "name");
                c.strChargeType = S(r, "charge_type");
                c.dPrepaments = D(r, "prepayments");
                c.strDeptName = S(r, "dept_name");
            }
            return list.Count;
        }

        /// <summary>
        /// 按病人ID取在院病人信息（住院号、姓名、费别、预交金、所在科室）
        /// </summary>
        public int SearchPatsInfoByPID(string strPatientId, ref IHDInpPatInfo c)
        {
            return ReadInpPat(Sql(SELECT_INP_PAT + " WHERE m.patient_id = :patient_id ORDER BY h.visit_id DESC LIMIT 1").P("patient_id", strPatientId), c);
        }

        /// <summary>
        /// 按住院号取在院病人信息
        /// </summary>
        public int SearchPatsInfoByInpNo(int? nInpNo, ref IHDInpPatInfo c)
        {
            return ReadInpPat(Sql(SELECT_INP_PAT + " WHERE m.inp_no = :inp_no ORDER BY h.visit_id DESC LIMIT 1").P("inp_no", nInpNo.ToString()), c);
        }
    }
}

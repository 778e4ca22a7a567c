using System;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;
using DataDeal.IHDADT;

namespace DataDeal.IHDUserAdmin
{
    public partial class SearchListDAO
    {
        /// <summary>
        /// 待入科病人（bTransfer 为假：新入院，无转出科室；为真：转科来的），按转入科室与病人ID
        /// </summary>
        public int SearchADTPatList(IHDADTPatQry clsADTPatQry, bool bTransfer, ref IHDADTPatList clsListADTPat)
        {
            StringBuilder sb = new StringBuilder("SELECT t.*, m.name, m.sex, m.date_of_birth, m.inp_no, h.ward_code,"
                + " CAST(date_part('year', age(m.date_of_birth)) AS integer) AS age, d1.dept_name AS dept_name_from, d2.dept_name AS dept_name_to"
                + " FROM pats_in_transferring t LEFT JOIN pat_master_index m ON m.patient_id = t.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = t.patient_id"
                + " LEFT JOIN dept_dict d1 ON d1.dept_code = t.dept_transferred_from LEFT JOIN dept_dict d2 ON d2.dept_code = t.dept_transferred_to"
                + (bTransfer ? " WHERE t.dept_transferred_from IS NOT NULL" : " WHERE t.dept_transferred_from IS NULL"));
            if (clsADTPatQry.strListDeptCode != null && clsADTPatQry.strListDeptCode.Count > 0)
            {
                sb.Append(" AND t.dept_transferred_to IN (:depts)");
            }
            if (clsADTPatQry.strPatID != null)
            {
                sb.Append(" AND t.patient_id = :patient_id");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY t.transfer_date_time").ToString());
            if (clsADTPatQry.strListDeptCode != null && clsADTPatQry.strListDeptCode.Count > 0)
            {
                clsQuery.SetParameterList("depts", clsADTPatQry.strListDeptCode);
            }
            if (clsADTPatQry.strPatID != null)
            {
                clsQuery.SetParam("patient_id", clsADTPatQry.strPatID);
            }
            return Fill(clsListADTPat, clsQuery, clsRow => new IHDADTPat
            {
                strPatientID = ReadString(clsRow, "patient_id"),
                strDeptTransferredFrom = ReadString(clsRow, "dept_transferred_from"),
                strDeptTransferredTo = ReadString(clsRow, "dept_transferred_to"),
                dtTransferDateTime = ReadDateTime(clsRow, "transfer_date_time"),
                strDeptNameTransferredFrom = ReadString(clsRow, "dept_name_from"),
                strDeptNameTransferredTo = ReadString(clsRow, "dept_name_to"),
                strWardCode = ReadString(clsRow, "ward_code"),
                strName = ReadString(clsRow, "name"),
                strSex = ReadString(clsRow, "sex"),
                dtBirthDate = ReadDateTime(clsRow, "date_of_birth"),
                strInpNo = ReadString(clsRow, "inp_no"),
                nAge = ReadInt(clsRow, "age")
            });
        }

        /// <summary>
        /// 病人本次住院最近一次入科以后记入某表（医嘱或计费）的行数
        /// </summary>
        public int CountSinceLastTransIn(string strPatientID, int nVisitID, bool bBill)
        {
            string strSql = bBill
                ? "SELECT COUNT(*) FROM inp_bill_detail x WHERE x.patient_id = :patient_id AND x.visit_id = :visit_id AND x.billing_date_time >= "
                : "SELECT COUNT(*) FROM orders x WHERE x.patient_id = :patient_id AND x.visit_id = :visit_id AND x.enter_date_time >= ";
            return Convert.ToInt32(Scalar(Sql(strSql + "(SELECT MAX(admission_date_time) FROM transfer t WHERE t.patient_id = :patient_id AND t.visit_id = :visit_id)")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID)));
        }

        private static string AdtWhere(StringBuilder sb, string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction)
        {
            sb.Append(" WHERE l.log_date_time >= :dt_start AND l.log_date_time <= :dt_end");
            if (strWardCode != null)
            {
                sb.Append(" AND l.ward_code = :ward_code");
            }
            if (strDeptCode != null)
            {
                sb.Append(" AND l.dept_code = :dept_code");
            }
            if (eListAction != null && eListAction.Count > 0)
            {
                sb.Append(" AND l.action IN (:actions)");
            }
            return sb.ToString();
        }

        private static ISQLQuery AdtParams(ISQLQuery clsQuery, string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd)
        {
            clsQuery.SetParam("dt_start", dtStart).SetParam("dt_end", dtEnd);
            if (strWardCode != null)
            {
                clsQuery.SetParam("ward_code", strWardCode);
            }
            if (strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", strDeptCode);
            }
            if (eListAction != null && eListAction.Count > 0)
            {
                clsQuery.SetParameterList("actions", eListAction.Select(eValue => (int)eValue).ToList());
            }
            return clsQuery;
        }

        /// <summary>
        /// 病区/科室时间段内某性别病人的 ADT 日志条数
        /// </summary>
        public int GetPatAdtLogCount(string strWardCode, string strDeptCode, string strSex, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd)
        {
            StringBuilder sb = new StringBuilder("SELECT COUNT(*) FROM adt_log l JOIN pat_master_index m ON m.patient_id = l.patient_id");
            string strSql = AdtWhere(sb, strWardCode, strDeptCode, eListAction) + (strSex != null ? " AND m.sex = :sex" : "");
            ISQLQuery clsQuery = AdtParams(Sql(strSql), strWardCode, strDeptCode, eListAction, dtStart, dtEnd);
            if (strSex != null)
            {
                clsQuery.SetParam("sex", strSex);
            }
            return Convert.ToInt32(Scalar(clsQuery));
        }

        /// <summary>
        /// 病区/科室时间段内的 ADT 日志，带姓名、身份，在院的带床号与诊断
        /// </summary>
        public int GetPatAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogDiagList clsListPatAdtLogDiag)
        {
            StringBuilder sb = new StringBuilder("SELECT l.patient_id, l.log_date_time, l.action, m.name, m.identity, h.bed_no, h.diagnosis"
                + " FROM adt_log l LEFT JOIN pat_master_index m ON m.patient_id = l.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = l.patient_id AND h.visit_id = l.visit_id");
            ISQLQuery clsQuery = AdtParams(Sql(AdtWhere(sb, strWardCode, strDeptCode, eListAction) + " ORDER BY l.log_date_time"),
                strWardCode, strDeptCode, eListAction, dtStart, dtEnd);
            return Fill(clsListPatAdtLogDiag, clsQuery, clsRow => AdtLogDAO.ReadPatAdtLogDiag(clsRow));
        }
    }
}

/*
 * Finds medical record index entries whose status is submitted, with the patient's name and sex,
 * the discharge time and the submitting doctor's user name. It can either list these entries or
 * count them. Both public methods build their query through SubmitQuery, which supplies the same
 * FROM clause, joins, filters and bindings. Only the select list and the trailing text differ, so
 * the count always uses the same filters as the list.
 */
using System;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// IHDSubmitRecordListDAO：数据访问
    /// </summary>
    public class IHDSubmitRecordListDAO : DAOBase
    {
        public IHDSubmitRecordListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病案索引状态为已提交的住院（i 病案索引、m 主索引、v 住院、u 提交医生）
        /// </summary>
        private ISQLQuery SubmitQuery(string strSelect, IHDSubmitRecordQry clsSubmitRecordQry, string strTail)
        {
            // pat_visit and users are LEFT JOINed, so a submitted index with no visit row is kept
            // with a null discharge time. Any discharge-date filter then drops that row, because a
            // comparison with null is never true. The inner JOIN on pat_master_index drops index
            // rows whose patient is missing there.
            StringBuilder sb = new StringBuilder(strSelect + " FROM mr_index i JOIN pat_master_index m ON m.patient_id = i.patient_id"
                + " LEFT JOIN pat_visit v ON v.patient_id = i.patient_id AND v.visit_id = i.visti_id"
                + " LEFT JOIN users u ON u.db_user = i.submit_doctor_id WHERE i.mr_status = :status");
            if (clsSubmitRecordQry.strInPNo != null)
            {
                sb.Append(" AND m.inp_no = :inp_no");
            }
            if (clsSubmitRecordQry.strPatientId != null)
            {
                sb.Append(" AND i.patient_id = :patient_id");
            }
            if (clsSubmitRecordQry.nVisitId != null)
            {
                sb.Append(" AND i.visti_id = :visit_id");
            }
            if (clsSubmitRecordQry.dtDischargeDateTimeFrom != null)
            {
                sb.Append(" AND v.discharge_date_time >= :dis_from");
            }
            if (clsSubmitRecordQry.dtDischargeDateTimeto != null)
            {
                sb.Append(" AND v.discharge_date_time <= :dis_to");
            }
            // :status sits in the base WHERE clause, so it is bound for every call. Each optional
            // bind below repeats, one for one, a test above.
            ISQLQuery clsQuery = Sql(sb.Append(strTail).ToString()).SetParam("status", IHDEnumMRIndexStatus.Index_Submited);
            if (clsSubmitRecordQry.strInPNo != null)
            {
                clsQuery.SetParam("inp_no", clsSubmitRecordQry.strInPNo);
            }
            if (clsSubmitRecordQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsSubmitRecordQry.strPatientId);
            }
            if (clsSubmitRecordQry.nVisitId != null)
            {
                clsQuery.SetParam("visit_id", clsSubmitRecordQry.nVisitId);
            }
            if (clsSubmitRecordQry.dtDischargeDateTimeFrom != null)
            {
                clsQuery.SetParam("dis_from", clsSubmitRecordQry.dtDischargeDateTimeFrom);
            }
            if (clsSubmitRecordQry.dtDischargeDateTimeto != null)
            {
                clsQuery.SetParam("dis_to", clsSubmitRecordQry.dtDischargeDateTimeto);
            }
            return clsQuery;
        }

        /// <summary>
        /// 已提交的病案
        /// </summary>
        public int SearchSubmitRecord(IHDSubmitRecordQry clsSubmitRecordQry, ref IHDSubmitRecordList clsList)
        {
            return Fill(clsList, SubmitQuery("SELECT i.patient_id, i.visti_id, i.submit_doctor_id, m.name, m.sex, v.discharge_date_time, u.user_name", clsSubmitRecordQry,
                " ORDER BY i.patient_id, i.visti_id"), clsRow =>
            {
                IHDSubmitRecord clsSubmitRecord = new IHDSubmitRecord();
                clsSubmitRecord.strPatientId = ReadString(clsRow, "patient_id");
                // The visit number is read from the visti_id column, matching the name used in the
                // select list.
                clsSubmitRecord.nVisitId = ReadInt(clsRow, "visti_id");
                clsSubmitRecord.strName = ReadString(clsRow, "name");
                clsSubmitRecord.strSex = ReadString(clsRow, "sex");
                clsSubmitRecord.strSubmitDoctorID = ReadString(clsRow, "submit_doctor_id");
                clsSubmitRecord.strSubmitDoctorName = ReadString(clsRow, "user_name");
                clsSubmitRecord.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
                return clsSubmitRecord;
            });
        }

        /// <summary>
        /// 已提交的病案数
        /// </summary>
        public int SearchSubmitRecordCount(IHDSubmitRecordQry clsSubmitRecordQry, ref int nCount)
        {
            // The empty tail leaves out ORDER BY, which a count does not need. The value is
            // written to nCount and also returned: if 12 submitted records match, both are 12.
            nCount = Convert.ToInt32(Scalar(SubmitQuery("SELECT count(*)", clsSubmitRecordQry, "")));
            return nCount;
        }
    }
}

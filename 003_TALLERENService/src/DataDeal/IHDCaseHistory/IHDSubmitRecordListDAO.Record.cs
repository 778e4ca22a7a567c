using System;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    public partial class IHDSubmitRecordListDAO
    {
        /// <summary>
        /// 病案索引状态为已提交的住院（i 病案索引、m 主索引、v 住院、u 提交医生）
        /// </summary>
        private ISQLQuery SubmitQuery(string strSelect, IHDSubmitRecordQry q, string strTail)
        {
            StringBuilder sb = new StringBuilder(strSelect + " FROM mr_index i JOIN pat_master_index m ON m.patient_id = i.patient_id"
                + " LEFT JOIN pat_visit v ON v.patient_id = i.patient_id AND v.visit_id = i.visti_id"
                + " LEFT JOIN users u ON u.db_user = i.submit_doctor_id WHERE i.mr_status = :status");
            if (q.strInPNo != null) sb.Append(" AND m.inp_no = :inp_no");
            if (q.strPatientId != null) sb.Append(" AND i.patient_id = :patient_id");
            if (q.nVisitId != null) sb.Append(" AND i.visti_id = :visit_id");
            if (q.dtDischargeDateTimeFrom != null) sb.Append(" AND v.discharge_date_time >= :dis_from");
            if (q.dtDischargeDateTimeto != null) sb.Append(" AND v.discharge_date_time <= :dis_to");
            ISQLQuery s = Sql(sb.Append(strTail).ToString()).P("status", IHDEnumMRIndexStatus.Index_Submited);
            if (q.strInPNo != null) s.P("inp_no", q.strInPNo);
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            if (q.nVisitId != null) s.P("visit_id", q.nVisitId);
            if (q.dtDischargeDateTimeFrom != null) s.P("dis_from", q.dtDischargeDateTimeFrom);
            if (q.dtDischargeDateTimeto != null) s.P("dis_to", q.dtDischargeDateTimeto);
            return s;
        }

        /// <summary>
        /// 已提交的病案
        /// </summary>
        public int SearchSubmitRecord(IHDSubmitRecordQry q, ref IHDSubmitRecordList clsList)
        {
            return Fill(clsList, SubmitQuery("SELECT i.patient_id, i.visti_id, i.submit_doctor_id, m.name, m.sex, v.discharge_date_time, u.user_name", q,
                " ORDER BY i.patient_id, i.visti_id"), r =>
            {
                IHDSubmitRecord c = new IHDSubmitRecord();
                c.strPatientId = S(r, "patient_id");
                c.nVisitId = N(r, "visti_id");
                c.strName = S(r, "name");
                c.strSex = S(r, "sex");
                c.strSubmitDoctorID = S(r, "submit_doctor_id");
                c.strSubmitDoctorName = S(r, "user_name");
                c.dtDischargeDateTime = DT(r, "discharge_date_time");
                return c;
            });
        }

        /// <summary>
        /// 已提交的病案数
        /// </summary>
        public int SearchSubmitRecordCount(IHDSubmitRecordQry q, ref int nCount)
        {
            nCount = Convert.ToInt32(Scalar(SubmitQuery("SELECT count(*)", q, "")));
            return nCount;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class VitalSignsRecDAO
    {
        /// <summary>
        /// 体征记录的一行
        /// </summary>
        internal static IHDVitalSignsRec ReadVitalSignsRec(System.Collections.IDictionary r)
        {
            return new IHDVitalSignsRec
            {
                strPatientID = S(r, "patient_id"),
                nVisitID = N(r, "visit_id"),
                dtRecodingDate = DT(r, "recoding_date"),
                dtTimePoint = DT(r, "time_point"),
                strVitalSigns = S(r, "vital_signs"),
                dVitalSignsValues = D(r, "vital_signs_values"),
                strUnits = S(r, "units")
            };
        }

        /// <summary>
        /// 删一条体征：病人、住院次、记录日期、时间点与项目中给了的都作条件
        /// </summary>
        public int DeletePatVitalSignsRec(IHDVitalSignsRec c)
        {
            StringBuilder sb = new StringBuilder("DELETE FROM vital_signs_rec WHERE patient_id = :patient_id");
            if (c.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (c.dtRecodingDate != null) sb.Append(" AND recoding_date = :recoding_date");
            if (c.dtTimePoint != null) sb.Append(" AND time_point = :time_point");
            if (c.strVitalSigns != null) sb.Append(" AND vital_signs = :vital_signs");
            ISQLQuery s = Sql(sb.ToString()).P("patient_id", c.strPatientID);
            if (c.nVisitID != null) s.P("visit_id", c.nVisitID);
            if (c.dtRecodingDate != null) s.P("recoding_date", c.dtRecodingDate);
            if (c.dtTimePoint != null) s.P("time_point", c.dtTimePoint);
            if (c.strVitalSigns != null) s.P("vital_signs", c.strVitalSigns);
            return Execute(s);
        }

        /// <summary>
        /// 删病人本次住院某一天的全部体征
        /// </summary>
        public int DeletePatVitalSignsRec(string strPatID, int nVisitID, DateTime dtRecordingDate)
        {
            return Execute(Sql("DELETE FROM vital_signs_rec WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " AND recoding_date >= :day AND recoding_date < :next_day")
                .P("patient_id", strPatID).P("visit_id", nVisitID).P("day", dtRecordingDate.Date).P("next_day", dtRecordingDate.Date.AddDays(1)));
        }

        /// <summary>
        /// 病人本次住院记录日期在时间段内的体征
        /// </summary>
        public int GetPatVitalSignsRecList(string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            return Fill(clsListVitalSignsRec, Sql("SELECT * FROM vital_signs_rec WHERE patient_id = :patient_id AND visit_id = :visit_id"
                + " AND recoding_date >= :dt_start AND recoding_date <= :dt_end ORDER BY recoding_date, time_point, vital_signs")
                .P("patient_id", strPatientId).P("visit_id", nVisitId).P("dt_start", dtStartDate).P("dt_end", dtEndDate), ReadVitalSignsRec);
        }

        /// <summary>
        /// 一组病人（病人ID、住院次）某一天的体征，项目表不空时只取其中的项目
        /// </summary>
        public int GetPatVitalSignsRecList(IHDVitalSignQry q, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM vital_signs_rec WHERE 1 = 1");
            int nPats = q.clsListPatientAndVisitId == null ? 0 : q.clsListPatientAndVisitId.Count;
            if (nPats > 0)
            {
                List<string> listCond = new List<string>();
                for (int i = 0; i < nPats; i++)
                {
                    listCond.Add("(patient_id = :patient_id" + i + " AND visit_id = :visit_id" + i + ")");
                }
                sb.Append(" AND (" + string.Join(" OR ", listCond) + ")");
            }
            if (q.dtRecodingDate != null) sb.Append(" AND recoding_date >= :day AND recoding_date < :next_day");
            bool bItems = q.strListVitalSigns != null && q.strListVitalSigns.Count > 0;
            if (bItems) sb.Append(" AND vital_signs IN (:items)");
            ISQLQuery s = Sql(sb.Append(" ORDER BY patient_id, visit_id, recoding_date, time_point, vital_signs").ToString());
            for (int i = 0; i < nPats; i++)
            {
                s.P("patient_id" + i, q.clsListPatientAndVisitId[i].strPatientId).P("visit_id" + i, q.clsListPatientAndVisitId[i].nVisitId);
            }
            if (q.dtRecodingDate != null) s.P("day", q.dtRecodingDate.Value.Date).P("next_day", q.dtRecodingDate.Value.Date.AddDays(1));
            if (bItems) s.SetParameterList("items", q.strListVitalSigns);
            return Fill(clsListVitalSignsRec, s, ReadVitalSignsRec);
        }

        /// <summary>
        /// 病人（各次住院）记录日期在起止之间的体征
        /// </summary>
        public int GetPatVitalSignsRecList(IHDVitalSignsRecQry q, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM vital_signs_rec WHERE patient_id = :patient_id");
            if (q.dtRecordingDate != null) sb.Append(" AND recoding_date >= :day AND recoding_date < :next_day");
            if (q.dtRecordingDateFrom != null) sb.Append(" AND recoding_date >= :dt_from");
            if (q.dtRecordingDateTo != null) sb.Append(" AND recoding_date <= :dt_to");
            ISQLQuery s = Sql(sb.Append(" ORDER BY recoding_date, time_point, vital_signs").ToString()).P("patient_id", q.strPatientId);
            if (q.dtRecordingDate != null) s.P("day", q.dtRecordingDate.Value.Date).P("next_day", q.dtRecordingDate.Value.Date.AddDays(1));
            if (q.dtRecordingDateFrom != null) s.P("dt_from", q.dtRecordingDateFrom);
            if (q.dtRecordingDateTo != null) s.P("dt_to", q.dtRecordingDateTo);
            return Fill(clsListVitalSignsRec, s, ReadVitalSignsRec);
        }

        /// <summary>
        /// 时间段内各项目的最大（bMax）或最小值，写成“项目:值;项目:值”，返回项目数
        /// </summary>
        public int GetExtremeVitalSignsValue(bool bMax, string strPatientId, int nVisitId, DateTime dtStartDate, DateTime dtEndDate, ref string strValues)
        {
            IList<System.Collections.IDictionary> list = Select(Sql("SELECT vital_signs, " + (bMax ? "MAX" : "MIN") + "(vital_signs_values) AS v"
                + " FROM vital_signs_rec WHERE patient_id = :patient_id AND visit_id = :visit_id AND recoding_date >= :dt_start"
                + " AND recoding_date <= :dt_end AND vital_signs_values IS NOT NULL GROUP BY vital_signs ORDER BY vital_signs")
                .P("patient_id", strPatientId).P("visit_id", nVisitId).P("dt_start", dtStartDate).P("dt_end", dtEndDate));
            List<string> listValue = new List<string>();
            foreach (System.Collections.IDictionary r in list)
            {
                listValue.Add(S(r, "vital_signs") + ":" + D(r, "v").Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            strValues = string.Join(";", listValue);
            return list.Count;
        }

        /// <summary>
        /// 病人本次住院某项目（如“出院”“死亡”）的最晚（bLast）或最早时间点，返回找到的行数
        /// </summary>
        public int GetVitalSignTimePoint(bool bLast, string strPatientID, int nVisitID, string strTimePoint, ref DateTime? dtTimePoint)
        {
            object o = Scalar(Sql("SELECT " + (bLast ? "MAX" : "MIN") + "(time_point) FROM vital_signs_rec"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND vital_signs = :vital_signs")
                .P("patient_id", strPatientID).P("visit_id", nVisitID).P("vital_signs", strTimePoint));
            if (o == null || o is DBNull)
            {
                return 0;
            }
            dtTimePoint = Convert.ToDateTime(o);
            return 1;
        }
    }
}

using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class VitalSignsRecDAO
    {
        /// <summary>
        /// 按病人、住院次、记录日期、时间点与项目查体征记录
        /// </summary>
        public int GetPatVitalSignsRecList(IHDVitalSignsQry q, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM vital_signs_rec WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (q.dtRecodingDate != null) sb.Append(" AND recoding_date = :recoding_date");
            if (q.dtTimePoint != null) sb.Append(" AND time_point = :time_point");
            if (q.strVitalSigns != null) sb.Append(" AND vital_signs = :vital_signs");
            ISQLQuery s = Sql(sb.Append(" ORDER BY time_point").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.dtRecodingDate != null) s.P("recoding_date", q.dtRecodingDate);
            if (q.dtTimePoint != null) s.P("time_point", q.dtTimePoint);
            if (q.strVitalSigns != null) s.P("vital_signs", q.strVitalSigns);
            return Fill(clsListVitalSignsRec, s, ReadVitalSignsRec);
        }

        /// <summary>
        /// 记一条体征
        /// </summary>
        public int InsertPatVitalSignsRec(IHDVitalSignsRec c)
        {
            return Execute(Sql("INSERT INTO vital_signs_rec (patient_id, visit_id, recoding_date, time_point, vital_signs, vital_signs_values, units)"
                + " VALUES (:patient_id, :visit_id, :recoding_date, :time_point, :vital_signs, :vital_signs_values, :units)")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("recoding_date", c.dtRecodingDate).P("time_point", c.dtTimePoint)
                .P("vital_signs", c.strVitalSigns).P("vital_signs_values", c.dVitalSignsValues).P("units", c.strUnits));
        }
    }
}

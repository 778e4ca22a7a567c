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
        public int GetPatVitalSignsRecList(IHDVitalSignsQry clsVitalSignsQry, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM vital_signs_rec WHERE 1 = 1");
            if (clsVitalSignsQry.strPatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsVitalSignsQry.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsVitalSignsQry.dtRecodingDate != null)
            {
                sb.Append(" AND recoding_date = :recoding_date");
            }
            if (clsVitalSignsQry.dtTimePoint != null)
            {
                sb.Append(" AND time_point = :time_point");
            }
            if (clsVitalSignsQry.strVitalSigns != null)
            {
                sb.Append(" AND vital_signs = :vital_signs");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY time_point").ToString());
            if (clsVitalSignsQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsVitalSignsQry.strPatientID);
            }
            if (clsVitalSignsQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsVitalSignsQry.nVisitID);
            }
            if (clsVitalSignsQry.dtRecodingDate != null)
            {
                clsQuery.SetParam("recoding_date", clsVitalSignsQry.dtRecodingDate);
            }
            if (clsVitalSignsQry.dtTimePoint != null)
            {
                clsQuery.SetParam("time_point", clsVitalSignsQry.dtTimePoint);
            }
            if (clsVitalSignsQry.strVitalSigns != null)
            {
                clsQuery.SetParam("vital_signs", clsVitalSignsQry.strVitalSigns);
            }
            return Fill(clsListVitalSignsRec, clsQuery, ReadVitalSignsRec);
        }

        /// <summary>
        /// 记一条体征
        /// </summary>
        public int InsertPatVitalSignsRec(IHDVitalSignsRec clsVitalSignsRec)
        {
            return Execute(Sql("INSERT INTO vital_signs_rec (patient_id, visit_id, recoding_date, time_point, vital_signs, vital_signs_values, units)"
                + " VALUES (:patient_id, :visit_id, :recoding_date, :time_point, :vital_signs, :vital_signs_values, :units)")
                .SetParam("patient_id", clsVitalSignsRec.strPatientID).SetParam("visit_id", clsVitalSignsRec.nVisitID).SetParam("recoding_date", clsVitalSignsRec.dtRecodingDate).SetParam("time_point", clsVitalSignsRec.dtTimePoint)
                .SetParam("vital_signs", clsVitalSignsRec.strVitalSigns).SetParam("vital_signs_values", clsVitalSignsRec.dVitalSignsValues).SetParam("units", clsVitalSignsRec.strUnits));
        }
    }
}

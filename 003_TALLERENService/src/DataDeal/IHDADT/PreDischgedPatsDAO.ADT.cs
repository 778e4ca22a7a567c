using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class PreDischgedPatsDAO
    {
        /// <summary>
        /// 删病人的出院通知
        /// </summary>
        public int DeletePreDischgedPats(string strPatientID)
        {
            return Execute(Sql("DELETE FROM pre_dischged_pats WHERE patient_id = :patient_id").P("patient_id", strPatientID));
        }

        /// <summary>
        /// 记一条出院通知
        /// </summary>
        public int InsertBasicPreDischargePat(IHDBasicPreDischargePat c)
        {
            return Execute(Sql("INSERT INTO pre_dischged_pats (patient_id, discharged_date_expected, create_datetime)"
                + " VALUES (:patient_id, :discharged_date_expected, :create_datetime)")
                .P("patient_id", c.strPatientID).P("discharged_date_expected", c.dtDischargedDateExpected).P("create_datetime", c.dtCreateDatetime));
        }

        /// <summary>
        /// 改病人出院通知的预计出院时间与开具时间
        /// </summary>
        public int UpdateBasicPreDischargedPats(IHDBasicPreDischargePat c)
        {
            return Execute(Sql("UPDATE pre_dischged_pats SET discharged_date_expected = :discharged_date_expected, create_datetime = :create_datetime"
                + " WHERE patient_id = :patient_id")
                .P("patient_id", c.strPatientID).P("discharged_date_expected", c.dtDischargedDateExpected).P("create_datetime", c.dtCreateDatetime));
        }
    }
}

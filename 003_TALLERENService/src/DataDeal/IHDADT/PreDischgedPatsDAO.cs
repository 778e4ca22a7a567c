/*
 * Inserts, updates and deletes discharge notices in pre_dischged_pats. Every statement locates
 * rows by patient_id alone, and each method returns what Execute returns.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// PreDischgedPatsDAO：数据访问
    /// </summary>
    public class PreDischgedPatsDAO : DAOBase
    {
        public PreDischgedPatsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 删病人的出院通知
        /// </summary>
        public int DeletePreDischgedPats(string strPatientID)
        {
            // Removes every notice row of the patient, whatever its expected discharge date.
            return Execute(Sql("DELETE FROM pre_dischged_pats WHERE patient_id = :patient_id").SetParam("patient_id", strPatientID));
        }

        /// <summary>
        /// 记一条出院通知
        /// </summary>
        public int InsertBasicPreDischargePat(IHDBasicPreDischargePat clsBasicPreDischargePat)
        {
            // The expected discharge time and the creation time come from the caller's object, not
            // from the database clock.
            return Execute(Sql("INSERT INTO pre_dischged_pats (patient_id, discharged_date_expected, create_datetime)"
                + " VALUES (:patient_id, :discharged_date_expected, :create_datetime)")
                .SetParam("patient_id", clsBasicPreDischargePat.strPatientID).SetParam("discharged_date_expected", clsBasicPreDischargePat.dtDischargedDateExpected).SetParam("create_datetime", clsBasicPreDischargePat.dtCreateDatetime));
        }

        /// <summary>
        /// 改病人出院通知的预计出院时间与开具时间
        /// </summary>
        public int UpdateBasicPreDischargedPats(IHDBasicPreDischargePat clsBasicPreDischargePat)
        {
            // Both time columns are overwritten together, so a caller changing only the expected
            // date must pass the current create_datetime as well. A patient with no notice matches
            // no row, and nothing is changed.
            return Execute(Sql("UPDATE pre_dischged_pats SET discharged_date_expected = :discharged_date_expected, create_datetime = :create_datetime"
                + " WHERE patient_id = :patient_id")
                .SetParam("patient_id", clsBasicPreDischargePat.strPatientID).SetParam("discharged_date_expected", clsBasicPreDischargePat.dtDischargedDateExpected).SetParam("create_datetime", clsBasicPreDischargePat.dtCreateDatetime));
        }
    }
}

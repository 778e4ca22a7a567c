/*
 * Writes and removes a patient's pending transfer-in records in pats_in_transferring, and each
 * call returns what Execute returns.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// PatsInTransferringDAO：数据访问
    /// </summary>
    public class PatsInTransferringDAO : DAOBase
    {
        public PatsInTransferringDAO(ISession session) : base(session) { }

        /// <summary>
        /// 删病人的待入科（转科中）记录
        /// </summary>
        public int DeletePatInTranferring(string strPatientID)
        {
            // The delete is keyed on patient_id alone, so it removes every pending transfer row of
            // that patient, whatever the departments or time.
            return Execute(Sql("DELETE FROM pats_in_transferring WHERE patient_id = :patient_id").SetParam("patient_id", strPatientID));
        }

        /// <summary>
        /// 记一条待入科（转科中）记录
        /// </summary>
        public int InsertPatInTranferring(IHDPatsInTransferring clsPatsInTransferring)
        {
            // Each call adds one row with the four values from the object; transfer_date_time
            // comes from the caller rather than from the database clock.
            return Execute(Sql("INSERT INTO pats_in_transferring (patient_id, dept_transferred_from, dept_transferred_to, transfer_date_time)"
                + " VALUES (:patient_id, :dept_transferred_from, :dept_transferred_to, :transfer_date_time)")
                .SetParam("patient_id", clsPatsInTransferring.strPatientID).SetParam("dept_transferred_from", clsPatsInTransferring.strDeptTransferredFrom)
                .SetParam("dept_transferred_to", clsPatsInTransferring.strDeptTransferredTo).SetParam("transfer_date_time", clsPatsInTransferring.dtTransferDateTime));
        }
    }
}

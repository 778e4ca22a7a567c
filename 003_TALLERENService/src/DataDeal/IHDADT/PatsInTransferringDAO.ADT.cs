using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class PatsInTransferringDAO
    {
        /// <summary>
        /// 删病人的待入科（转科中）记录
        /// </summary>
        public int DeletePatInTranferring(string strPatientID)
        {
            return Execute(Sql("DELETE FROM pats_in_transferring WHERE patient_id = :patient_id").P("patient_id", strPatientID));
        }

        /// <summary>
        /// 记一条待入科（转科中）记录
        /// </summary>
        public int InsertPatInTranferring(IHDPatsInTransferring c)
        {
            return Execute(Sql("INSERT INTO pats_in_transferring (patient_id, dept_transferred_from, dept_transferred_to, transfer_date_time)"
                + " VALUES (:patient_id, :dept_transferred_from, :dept_transferred_to, :transfer_date_time)")
                .P("patient_id", c.strPatientID).P("dept_transferred_from", c.strDeptTransferredFrom)
                .P("dept_transferred_to", c.strDeptTransferredTo).P("transfer_date_time", c.dtTransferDateTime));
        }
    }
}

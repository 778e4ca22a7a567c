namespace DataDeal.IHDADT
{
    public partial class TransferDAO
    {
        /// <summary>
        /// 改病人该次住院未出科的转科记录的经治医生与医生科室
        /// </summary>
        public int UpdateTransfer(string strPatientID, int? nVisitID, string strDoctorInCharge, string strDeptInCharge)
        {
            return Execute(Sql("UPDATE transfer SET doctor_in_charge = :doctor, doctor_dept = :dept"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND discharge_date_time IS NULL")
                .SetParam("doctor", strDoctorInCharge).SetParam("dept", strDeptInCharge).SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID));
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class TransferDAO
    {
        /// <summary>
        /// 把一条转科记录（按原记录的病人ID、住院次数、入科时间）改成新值
        /// </summary>
        public int UpdatePatTransferInfo(IHDPatTransferInfo o, IHDPatTransferInfo c)
        {
            return Execute(Sql("UPDATE transfer SET patient_id = :patient_id, visit_id = :visit_id, dept_stayed = :dept_stayed,"
                + " admission_date_time = :admission_date_time, discharge_date_time = :discharge_date_time, dept_transfered_to ="
                + " :dept_transfered_to, doctor_in_charge = :doctor_in_charge"
                + " WHERE patient_id = :old_patient_id AND visit_id = :old_visit_id AND admission_date_time = :old_admission_date_time")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("dept_stayed", c.strDeptStayed)
                .P("admission_date_time", c.dtAdmissionDateTime).P("discharge_date_time", c.dtDischargeDateTime).P("dept_transfered_to", c.strDeptTransferedTo)
                .P("doctor_in_charge", c.strDoctorInCharge)
                .P("old_patient_id", o.strPatientID).P("old_visit_id", o.nVisitID).P("old_admission_date_time", o.dtAdmissionDateTime));
        }
    }
}

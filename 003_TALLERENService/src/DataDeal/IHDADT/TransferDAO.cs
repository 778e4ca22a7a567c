/*
 * Reads and writes rows of the transfer table, one row per stay of a patient visit in a
 * department, through SQL built on the session from DAOBase. Inserts bind every column. Update and
 * delete find their rows through Where, which writes the key conditions, and Keys, which binds
 * them, so those two must add the same optional conditions in the same cases. The latest-record
 * lookup copies the row's columns into the caller's object, with department names taken from
 * dept_dict. The doctor update touches only rows that still have no discharge time.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// TransferDAO：数据访问
    /// </summary>
    public class TransferDAO : DAOBase
    {
        public TransferDAO(ISession session) : base(session) { }

        /// <summary>
        /// 记一条在科（转科）记录
        /// </summary>
        public int InsertPatTransferInfo(IHDPatTransferInfo clsPatTransferInfo)
        {
            return Execute(Sql("INSERT INTO transfer (patient_id, visit_id, dept_stayed, admission_date_time, discharge_date_time,"
                + " dept_transfered_to, doctor_in_charge, doctor_dept) VALUES (:patient_id, :visit_id, :dept_stayed, :admission_date_time,"
                + " :discharge_date_time, :dept_transfered_to, :doctor_in_charge, :doctor_dept)")
                .SetParam("patient_id", clsPatTransferInfo.strPatientID).SetParam("visit_id", clsPatTransferInfo.nVisitID).SetParam("dept_stayed", clsPatTransferInfo.strDeptStayed)
                .SetParam("admission_date_time", clsPatTransferInfo.dtAdmissionDateTime).SetParam("discharge_date_time", clsPatTransferInfo.dtDischargeDateTime)
                .SetParam("dept_transfered_to", clsPatTransferInfo.strDeptTransferedTo).SetParam("doctor_in_charge", clsPatTransferInfo.strDoctorInCharge).SetParam("doctor_dept", clsPatTransferInfo.strDoctorDept));
        }

        /// <summary>
        /// 条件：病人、住院次，及给了的入科时间、所在科室
        /// </summary>
        private static string Where(IHDPatTransferInfo clsPatTransferInfo)
        {
            // Patient and visit always narrow the rows. Admission time and department narrow them
            // further only when set, so an object with both null matches every transfer row of
            // that visit.
            StringBuilder sb = new StringBuilder(" WHERE patient_id = :k_patient_id AND visit_id = :k_visit_id");
            if (clsPatTransferInfo.dtAdmissionDateTime != null)
            {
                sb.Append(" AND admission_date_time = :k_admission_date_time");
            }
            if (clsPatTransferInfo.strDeptStayed != null)
            {
                sb.Append(" AND dept_stayed = :k_dept_stayed");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Binds the placeholders Where wrote, under k_ names so an UPDATE can bind the old key
        /// values beside the new SET values of the same columns; each if here must mirror the
        /// matching if in Where.
        /// </summary>
        private static ISQLQuery Keys(ISQLQuery clsQuery, IHDPatTransferInfo clsPatTransferInfo)
        {
            clsQuery.SetParam("k_patient_id", clsPatTransferInfo.strPatientID).SetParam("k_visit_id", clsPatTransferInfo.nVisitID);
            if (clsPatTransferInfo.dtAdmissionDateTime != null)
            {
                clsQuery.SetParam("k_admission_date_time", clsPatTransferInfo.dtAdmissionDateTime);
            }
            if (clsPatTransferInfo.strDeptStayed != null)
            {
                clsQuery.SetParam("k_dept_stayed", clsPatTransferInfo.strDeptStayed);
            }
            return clsQuery;
        }

        /// <summary>
        /// 把 clsOld 所指的在科记录改成 clsNew 的科室、入出科时间、转向科室与经治医生
        /// </summary>
        public int UpdatePatTransferInfo(IHDPatTransferInfo clsOld, IHDPatTransferInfo clsNew)
        {
            // Example: old dept_stayed A and new dept_stayed B give SET dept_stayed = :dept_stayed
            // (B) ... WHERE ... AND dept_stayed = :k_dept_stayed (A). doctor_dept, patient and
            // visit are not changed here.
            ISQLQuery clsQuery = Sql("UPDATE transfer SET dept_stayed = :dept_stayed, admission_date_time = :admission_date_time,"
                + " discharge_date_time = :discharge_date_time, dept_transfered_to = :dept_transfered_to, doctor_in_charge = :doctor_in_charge"
                + Where(clsOld));
            clsQuery.SetParam("dept_stayed", clsNew.strDeptStayed).SetParam("admission_date_time", clsNew.dtAdmissionDateTime)
                .SetParam("discharge_date_time", clsNew.dtDischargeDateTime).SetParam("dept_transfered_to", clsNew.strDeptTransferedTo)
                .SetParam("doctor_in_charge", clsNew.strDoctorInCharge);
            return Execute(Keys(clsQuery, clsOld));
        }

        /// <summary>
        /// 删一条在科记录
        /// </summary>
        public int DeletePatTransferInfo(IHDPatTransferInfo clsPatTransferInfo)
        {
            return Execute(Keys(Sql("DELETE FROM transfer" + Where(clsPatTransferInfo)), clsPatTransferInfo));
        }

        /// <summary>
        /// 病人本次住院最近一条在科记录；bOut 时只看已出科的（按出科时间）
        /// </summary>
        public int GetPatLastTransferInfo(bool bOut, ref IHDPatTransferInfo clsPatTransferInfo)
        {
            // With bOut true only rows with a discharge time count, and the latest discharge wins.
            // With false the latest admission wins over all rows, open or closed. LIMIT 1 makes
            // the result 0 or 1 row, and the LEFT JOINs keep the row when a code has no dept_dict
            // entry, leaving its name null.
            IList<IDictionary> list = Select(Sql("SELECT t.*, d.dept_name AS dept_name_stayed, d2.dept_name AS dept_name_transfered_to FROM transfer t"
                + " LEFT JOIN dept_dict d ON d.dept_code = t.dept_stayed LEFT JOIN dept_dict d2 ON d2.dept_code = t.dept_transfered_to"
                + " WHERE t.patient_id = :patient_id AND t.visit_id = :visit_id"
                + (bOut ? " AND t.discharge_date_time IS NOT NULL ORDER BY t.discharge_date_time DESC" : " ORDER BY t.admission_date_time DESC")
                + " LIMIT 1").SetParam("patient_id", clsPatTransferInfo.strPatientID).SetParam("visit_id", clsPatTransferInfo.nVisitID));
            // Fields are copied into the caller's object rather than replacing it, so the patient
            // and visit keys stay as given. When nothing matches, the object is left untouched.
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                clsPatTransferInfo.strDeptStayed = ReadString(clsRow, "dept_stayed");
                clsPatTransferInfo.strDeptNameStayed = ReadString(clsRow, "dept_name_stayed");
                clsPatTransferInfo.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
                clsPatTransferInfo.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
                clsPatTransferInfo.strDeptTransferedTo = ReadString(clsRow, "dept_transfered_to");
                clsPatTransferInfo.strDeptNameTransferedTo = ReadString(clsRow, "dept_name_transfered_to");
                clsPatTransferInfo.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
                clsPatTransferInfo.strDoctorDept = ReadString(clsRow, "doctor_dept");
            }
            return list.Count;
        }

        /// <summary>
        /// 改病人该次住院未出科的转科记录的经治医生与医生科室
        /// </summary>
        public int UpdateTransfer(string strPatientID, int? nVisitID, string strDoctorInCharge, string strDeptInCharge)
        {
            // The discharge_date_time IS NULL test limits the change to stays not yet closed, so
            // earlier departments keep the doctor they had.
            return Execute(Sql("UPDATE transfer SET doctor_in_charge = :doctor, doctor_dept = :dept"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id AND discharge_date_time IS NULL")
                .SetParam("doctor", strDoctorInCharge).SetParam("dept", strDeptInCharge).SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID));
        }
    }
}

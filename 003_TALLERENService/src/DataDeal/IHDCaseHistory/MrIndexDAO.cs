/*
 * Inserts, reads and updates mr_index rows, each keyed by a patient ID and the visti_id column.
 * The status read returns only mr_status, through a nullable ref argument, and returns the number
 * of rows matched. The update always sets the status and the submitting doctor together.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// MrIndexDAO：数据访问
    /// </summary>
    public class MrIndexDAO : DAOBase
    {
        public MrIndexDAO(ISession session) : base(session) { }

        /// <summary>
        /// 插入一条病案索引
        /// </summary>
        public int InsertMrIndex(IHDMRIndex clsMRIndex)
        {
            // Each placeholder, visti_id included, must match its SetParam name exactly.
            return Execute(Sql("INSERT INTO mr_index (patient_id, visti_id, mr_status, storage_volume_label, access_path, last_access_date_time, submit_doctor_id)"
                + " VALUES (:patient_id, :visti_id, :mr_status, :storage_volume_label, :access_path, :last_access_date_time, :submit_doctor_id)")
                .SetParam("patient_id", clsMRIndex.strPatientID).SetParam("visti_id", clsMRIndex.nVistiID).SetParam("mr_status", clsMRIndex.eMRStatus)
                .SetParam("storage_volume_label", clsMRIndex.strStorageVolumeLabel).SetParam("access_path", clsMRIndex.strAccessPath)
                .SetParam("last_access_date_time", clsMRIndex.dtLastAccessDateTime).SetParam("submit_doctor_id", clsMRIndex.strSubmitDoctorID));
        }

        /// <summary>
        /// 病人就诊的病案状态
        /// </summary>
        public int GetMRIndexStatus(string strPatientID, int nVisitID, ref IHDEnumMRIndexStatus? eMRIndexStatus)
        {
            // Select returns each row as a dictionary keyed by column name.
            IList<IDictionary> list = Select(Sql("SELECT mr_status FROM mr_index WHERE patient_id = :patient_id AND visti_id = :visti_id")
                .SetParam("patient_id", strPatientID).SetParam("visti_id", nVisitID));
            // With no row the ref argument keeps the value the caller passed. With several rows
            // the first one's status is used, and the count still reports all of them.
            if (list.Count > 0)
            {
                eMRIndexStatus = ReadEnum<IHDEnumMRIndexStatus>(list[0], "mr_status");
            }
            // For example, an unknown patient returns 0 and leaves the status untouched.
            return list.Count;
        }

        /// <summary>
        /// 设病人就诊的病案状态与提交医生
        /// </summary>
        public int UpdateMRIndexStatus(string strPatientID, int nVisitID, string strSubmitDoctorID, IHDEnumMRIndexStatus eMRIndexStatus)
        {
            // Both columns are always overwritten, so the caller must pass the submitting doctor
            // even when only the status changes.
            return Execute(Sql("UPDATE mr_index SET mr_status = :mr_status, submit_doctor_id = :submit_doctor_id WHERE patient_id = :patient_id AND visti_id = :visti_id")
                .SetParam("mr_status", eMRIndexStatus).SetParam("submit_doctor_id", strSubmitDoctorID).SetParam("patient_id", strPatientID).SetParam("visti_id", nVisitID));
        }
    }
}

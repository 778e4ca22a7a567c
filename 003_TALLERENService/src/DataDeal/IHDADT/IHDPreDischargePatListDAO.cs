/*
 * Lists the discharge notices of patients currently in one ward, with their bed number, bed label,
 * name, sex, diagnosis and admission time, in bed order.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDPreDischargePatListDAO：数据访问
    /// </summary>
    public class IHDPreDischargePatListDAO : DAOBase
    {
        public IHDPreDischargePatListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病区在院病人的出院通知，带床号、床标、姓名、性别、诊断与入院时间
        /// </summary>
        public int GetPreDischargePatList(string strWardCode, ref IHDPreDischargePatList clsListPreDischargePat)
        {
            // The inner JOIN on pats_in_hospital keeps only notices whose patient has an
            // in-hospital row, and the ward filter applies to that row. bed_rec is matched on ward
            // and bed number together. When a bed_rec or pat_master_index row is missing, the
            // label, name or sex columns come back null for the Read calls to map.
            return Fill(clsListPreDischargePat, Sql("SELECT p.*, h.bed_no, h.diagnosis, h.admission_date_time, m.name, m.sex, b.bed_label"
                + " FROM pre_dischged_pats p JOIN pats_in_hospital h ON h.patient_id = p.patient_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = p.patient_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no"
                + " WHERE h.ward_code = :ward_code ORDER BY h.bed_no").SetParam("ward_code", strWardCode), clsRow => new IHDPreDischargePat
                {
                    strPatientID = ReadString(clsRow, "patient_id"),
                    dtDischargeDateExpected = ReadDateTime(clsRow, "discharged_date_expected"),
                    dtCreateDatetime = ReadDateTime(clsRow, "create_datetime"),
                    nBedNo = ReadInt(clsRow, "bed_no"),
                    strBedLabel = ReadString(clsRow, "bed_label"),
                    strName = ReadString(clsRow, "name"),
                    strSex = ReadString(clsRow, "sex"),
                    strDiagnosis = ReadString(clsRow, "diagnosis"),
                    dtAdmissionDatetime = ReadDateTime(clsRow, "admission_date_time")
                });
        }
    }
}

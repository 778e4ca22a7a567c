using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class IHDPreDischargePatListDAO
    {
        /// <summary>
        /// 病区在院病人的出院通知，带床号、床标、姓名、性别、诊断与入院时间
        /// </summary>
        public int GetPreDischargePatList(string strWardCode, ref IHDPreDischargePatList clsListPreDischargePat)
        {
            return Fill(clsListPreDischargePat, Sql("SELECT p.*, h.bed_no, h.diagnosis, h.admission_date_time, m.name, m.sex, b.bed_label"
                + " FROM pre_dischged_pats p JOIN pats_in_hospital h ON h.patient_id = p.patient_id"
                + " LEFT JOIN pat_master_index m ON m.patient_id = p.patient_id"
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no"
                + " WHERE h.ward_code = :ward_code ORDER BY h.bed_no").P("ward_code", strWardCode), r => new IHDPreDischargePat
                {
                    strPatientID = S(r, "patient_id"),
                    dtDischargeDateExpected = DT(r, "discharged_date_expected"),
                    dtCreateDatetime = DT(r, "create_datetime"),
                    nBedNo = N(r, "bed_no"),
                    strBedLabel = S(r, "bed_label"),
                    strName = S(r, "name"),
                    strSex = S(r, "sex"),
                    strDiagnosis = S(r, "diagnosis"),
                    dtAdmissionDatetime = DT(r, "admission_date_time")
                });
        }
    }
}

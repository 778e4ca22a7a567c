/*
 * Lists patients currently in hospital, joined with their master-index record and optionally
 * narrowed to one department and/or one ward, and hands each row to the base Fill helper as an
 * IHDPatOperApply for the caller's list. The SQL text and its parameter bindings are built in two
 * separate passes over the same two null checks, so the two passes must stay in step.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperApplyListDAO：数据访问
    /// </summary>
    public class LANNEVELPatOperApplyListDAO : DAOBase
    {
        public LANNEVELPatOperApplyListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 科室/病区的在院病人（可申请手术者），按床号排序
        /// </summary>
        public int GetOperApplyPatList(string strDeptCode, string strWardCode, ref IHDPatOperApplyList clsList)
        {
            // The fixed "WHERE 1 = 1" lets each optional filter below be appended as " AND ..."
            // without tracking whether it is the first condition.
            StringBuilder sb = new StringBuilder("SELECT h.patient_id, h.visit_id, h.bed_no, h.diagnosis, h.ward_code, h.total_costs, m.name, m.sex,"
                + " m.date_of_birth, m.charge_type, m.inp_no FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id WHERE 1 = 1");
            // Only null skips a filter; an empty string still adds the condition and binds that
            // empty value.
            if (strDeptCode != null)
            {
                sb.Append(" AND h.dept_code = :dept_code");
            }
            if (strWardCode != null)
            {
                sb.Append(" AND h.ward_code = :ward_code");
            }
            // Ordering by patient_id after bed_no keeps the order fixed when two rows share a bed
            // number.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY h.bed_no, h.patient_id").ToString());
            // These checks mirror the ones that appended the clauses, so every named parameter in
            // the text is bound and no other is; change both places together.
            if (strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", strDeptCode);
            }
            if (strWardCode != null)
            {
                clsQuery.SetParam("ward_code", strWardCode);
            }
            // ward_code comes from pats_in_hospital, so it is the patient's current ward even when
            // only the department was filtered.
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDPatOperApply clsPatOperApply = new IHDPatOperApply();
                clsPatOperApply.strPatientID = ReadString(clsRow, "patient_id");
                clsPatOperApply.nVisitID = ReadInt(clsRow, "visit_id");
                clsPatOperApply.nBedNO = ReadInt(clsRow, "bed_no");
                clsPatOperApply.strDiagnosis = ReadString(clsRow, "diagnosis");
                clsPatOperApply.strName = ReadString(clsRow, "name");
                clsPatOperApply.strSex = ReadString(clsRow, "sex");
                clsPatOperApply.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
                clsPatOperApply.strChargeType = ReadString(clsRow, "charge_type");
                clsPatOperApply.dTotalCost = ReadDouble(clsRow, "total_costs");
                clsPatOperApply.strInpNO = ReadString(clsRow, "inp_no");
                clsPatOperApply.strWardCode = ReadString(clsRow, "ward_code");
                return clsPatOperApply;
            });
        }
    }
}

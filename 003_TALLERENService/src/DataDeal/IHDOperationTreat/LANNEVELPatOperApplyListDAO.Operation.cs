using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class LANNEVELPatOperApplyListDAO
    {
        /// <summary>
        /// 科室/病区的在院病人（可申请手术者），按床号排序
        /// </summary>
        public int GetOperApplyPatList(string strDeptCode, string strWardCode, ref IHDPatOperApplyList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT h.patient_id, h.visit_id, h.bed_no, h.diagnosis, h.ward_code, h.total_costs, m.name, m.sex,"
                + " m.date_of_birth, m.charge_type, m.inp_no FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id WHERE 1 = 1");
            if (strDeptCode != null) sb.Append(" AND h.dept_code = :dept_code");
            if (strWardCode != null) sb.Append(" AND h.ward_code = :ward_code");
            ISQLQuery s = Sql(sb.Append(" ORDER BY h.bed_no, h.patient_id").ToString());
            if (strDeptCode != null) s.P("dept_code", strDeptCode);
            if (strWardCode != null) s.P("ward_code", strWardCode);
            return Fill(clsList, s, r =>
            {
                IHDPatOperApply c = new IHDPatOperApply();
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.nBedNO = N(r, "bed_no");
                c.strDiagnosis = S(r, "diagnosis");
                c.strName = S(r, "name");
                c.strSex = S(r, "sex");
                c.dtDateOfBirth = DT(r, "date_of_birth");
                c.strChargeType = S(r, "charge_type");
                c.dTotalCost = D(r, "total_costs");
                c.strInpNO = S(r, "inp_no");
                c.strWardCode = S(r, "ward_code");
                return c;
            });
        }
    }
}

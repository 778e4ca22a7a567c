using System.Text;
using NHibernate;
using TALLEREN.DataModel;
using DataDeal.IHDConfigAdmin;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DeptDictDAO
    {
        /// <summary>
        /// 按科室代码、内外科、临床属性、门诊住院（未给的不作条件）查科室
        /// </summary>
        public int SearchDeptList(IHDDeptInfoQry clsDeptInfoQry, ref IHDDeptInfoList clsListDeptInfo)
        {
            StringBuilder sb = new StringBuilder("SELECT " + IHDDeptInfoDAO.DEPT_COLUMNS + " FROM dept_dict d WHERE 1 = 1");
            if (clsDeptInfoQry.strDeptCode != null) sb.Append(" AND d.dept_code = :dept_code");
            if (clsDeptInfoQry.nInteralOrSergery != null) sb.Append(" AND d.internal_or_sergery = :internal_or_sergery");
            if (clsDeptInfoQry.eDeptClinicAttr != null) sb.Append(" AND d.clinic_attr = :clinic_attr");
            if (clsDeptInfoQry.eDeptOutpOrInp != null) sb.Append(" AND d.outp_or_inp = :outp_or_inp");
            ISQLQuery q = Sql(sb.Append(" ORDER BY d.dept_code").ToString());
            if (clsDeptInfoQry.strDeptCode != null) q.P("dept_code", clsDeptInfoQry.strDeptCode);
            if (clsDeptInfoQry.nInteralOrSergery != null) q.P("internal_or_sergery", clsDeptInfoQry.nInteralOrSergery);
            if (clsDeptInfoQry.eDeptClinicAttr != null) q.P("clinic_attr", clsDeptInfoQry.eDeptClinicAttr);
            if (clsDeptInfoQry.eDeptOutpOrInp != null) q.P("outp_or_inp", clsDeptInfoQry.eDeptOutpOrInp);
            return Fill(clsListDeptInfo, q, IHDDeptInfoDAO.ReadDept);
        }
    }
}

using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class SpecimanDictDAO
    {
        /// <summary>
        /// 标本，可按科室
        /// </summary>
        public int GetSpecimanList(IHDSpecimanQry clsSpecimanQry, ref IHDSpecimanList clsListSpeciman)
        {
            StringBuilder sb = new StringBuilder("SELECT serial_no, speciman_code, speciman_name, input_code, dept_code FROM speciman_dict WHERE 1 = 1");
            if (clsSpecimanQry.strDeptCode != null) sb.Append(" AND dept_code = :dept_code");
            ISQLQuery q = Sql(sb.Append(" ORDER BY serial_no, speciman_code").ToString());
            if (clsSpecimanQry.strDeptCode != null) q.P("dept_code", clsSpecimanQry.strDeptCode);
            return Fill(clsListSpeciman, q, r =>
            {
                LANNEVELSpeciman cls = new LANNEVELSpeciman();
                cls.nSerialNo = N(r, "serial_no");
                cls.strSpecimanCode = S(r, "speciman_code");
                cls.strSpecimanName = S(r, "speciman_name");
                cls.strInputCode = S(r, "input_code");
                cls.strDeptCode = S(r, "dept_code");
                return cls;
            });
        }
    }
}

/*
 * Lists specimens, optionally only those of one department, sorted by serial number and then code,
 * mapping each row to a LANNEVELSpeciman in the caller's list.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// SpecimanDictDAO：数据访问
    /// </summary>
    public class SpecimanDictDAO : DAOBase
    {
        public SpecimanDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 标本，可按科室
        /// </summary>
        public int GetSpecimanList(IHDSpecimanQry clsSpecimanQry, ref IHDSpecimanList clsListSpeciman)
        {
            // WHERE 1 = 1 lets the optional department filter be appended as an AND clause.
            StringBuilder sb = new StringBuilder("SELECT serial_no, speciman_code, speciman_name, input_code, dept_code FROM speciman_dict WHERE 1 = 1");
            if (clsSpecimanQry.strDeptCode != null)
            {
                sb.Append(" AND dept_code = :dept_code");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY serial_no, speciman_code").ToString());
            // This test must match the one above, so that :dept_code is bound exactly when it
            // appears in the SQL. With strDeptCode null, every specimen is returned.
            if (clsSpecimanQry.strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", clsSpecimanQry.strDeptCode);
            }
            return Fill(clsListSpeciman, clsQuery, clsRow =>
            {
                LANNEVELSpeciman cls = new LANNEVELSpeciman();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strSpecimanCode = ReadString(clsRow, "speciman_code");
                cls.strSpecimanName = ReadString(clsRow, "speciman_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                cls.strDeptCode = ReadString(clsRow, "dept_code");
                return cls;
            });
        }
    }
}

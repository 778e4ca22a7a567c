/*
 * Lists operating rooms with their department names, filtered by department and by availability
 * when those are given. The SQL text and the parameter bindings are built in two passes over the
 * same null tests, and then Fill maps each row.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDOperatingRoomDAO：数据访问
    /// </summary>
    public class IHDOperatingRoomDAO : DAOBase
    {
        public IHDOperatingRoomDAO(ISession session) : base(session) { }

        /// <summary>
        /// 手术间，可按科室、是否可用
        /// </summary>
        public int GetOperatingRoomList(IHDOperatingRoomQry clsOperatingRoomQry, ref IHDOperatingRoomList clsListOperatingRoom)
        {
            // WHERE 1 = 1 lets each optional filter be appended as an AND clause, whatever comes
            // before it.
            StringBuilder sb = new StringBuilder("SELECT r.dept_code, d.dept_name, r.room_no, r.available FROM operating_room r LEFT JOIN dept_dict d ON d.dept_code = r.dept_code WHERE 1 = 1");
            if (clsOperatingRoomQry.strDeptCode != null)
            {
                sb.Append(" AND r.dept_code = :dept_code");
            }
            if (clsOperatingRoomQry.bAvailable != null)
            {
                sb.Append(" AND r.available = :available");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY r.dept_code, r.room_no").ToString());
            // These tests must stay in step with the ones above, so that every :name in the SQL
            // gets a value. A query with only strDeptCode set yields WHERE 1 = 1 AND r.dept_code =
            // :dept_code.
            if (clsOperatingRoomQry.strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", clsOperatingRoomQry.strDeptCode);
            }
            if (clsOperatingRoomQry.bAvailable != null)
            {
                clsQuery.SetParam("available", clsOperatingRoomQry.bAvailable);
            }
            return Fill(clsListOperatingRoom, clsQuery, clsRow =>
            {
                IHDOperatingRoom cls = new IHDOperatingRoom();
                cls.strDeptCode = ReadString(clsRow, "dept_code");
                cls.strDeptName = ReadString(clsRow, "dept_name");
                cls.strRoomNo = ReadString(clsRow, "room_no");
                object objValue = ReadValue(clsRow, "available");
                // A NULL available column gives null, not false.
                cls.bAvailable = objValue == null ? (bool?)null : (bool)objValue;
                return cls;
            });
        }
    }
}

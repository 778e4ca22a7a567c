using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class IHDOperatingRoomDAO
    {
        /// <summary>
        /// 手术间，可按科室、是否可用
        /// </summary>
        public int GetOperatingRoomList(IHDOperatingRoomQry clsOperatingRoomQry, ref IHDOperatingRoomList clsListOperatingRoom)
        {
            StringBuilder sb = new StringBuilder("SELECT r.dept_code, d.dept_name, r.room_no, r.available FROM operating_room r LEFT JOIN dept_dict d ON d.dept_code = r.dept_code WHERE 1 = 1");
            if (clsOperatingRoomQry.strDeptCode != null) sb.Append(" AND r.dept_code = :dept_code");
            if (clsOperatingRoomQry.bAvailable != null) sb.Append(" AND r.available = :available");
            ISQLQuery q = Sql(sb.Append(" ORDER BY r.dept_code, r.room_no").ToString());
            if (clsOperatingRoomQry.strDeptCode != null) q.P("dept_code", clsOperatingRoomQry.strDeptCode);
            if (clsOperatingRoomQry.bAvailable != null) q.P("available", clsOperatingRoomQry.bAvailable);
            return Fill(clsListOperatingRoom, q, r =>
            {
                IHDOperatingRoom cls = new IHDOperatingRoom();
                cls.strDeptCode = S(r, "dept_code");
                cls.strDeptName = S(r, "dept_name");
                cls.strRoomNo = S(r, "room_no");
                object o = V(r, "available");
                cls.bAvailable = o == null ? (bool?)null : (bool)o;
                return cls;
            });
        }
    }
}

using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDBUserAgent
{
    public partial class ComputerDAO
    {
        internal const string COMPUTER_COLUMNS = "computer_id, ip_address, mac_address, hd_id, computer_name, dept_code, ward_code, secret_level, valid, position";

        /// <summary>
        /// 按机器名、IP、MAC、硬盘号（未给的不作条件）找有效的已注册计算机，取第一台；四项都没给时认不出计算机，视为未注册
        /// </summary>
        public int GetComputerID(IHDComputerInfoQry clsComputerInfoQry, ref IHDComputerInfo clsComputerInfo)
        {
            if (clsComputerInfoQry.strComputerName == null && clsComputerInfoQry.strIPAddress == null
                && clsComputerInfoQry.strMacAddress == null && clsComputerInfoQry.strHDID == null)
            {
                return 0;
            }
            StringBuilder sb = new StringBuilder("SELECT " + COMPUTER_COLUMNS + " FROM computer WHERE valid");
            if (clsComputerInfoQry.strComputerName != null) sb.Append(" AND computer_name = :computer_name");
            if (clsComputerInfoQry.strIPAddress != null) sb.Append(" AND ip_address = :ip_address");
            if (clsComputerInfoQry.strMacAddress != null) sb.Append(" AND mac_address = :mac_address");
            if (clsComputerInfoQry.strHDID != null) sb.Append(" AND hd_id = :hd_id");
            ISQLQuery q = Sql(sb.Append(" ORDER BY computer_id").ToString());
            if (clsComputerInfoQry.strComputerName != null) q.P("computer_name", clsComputerInfoQry.strComputerName);
            if (clsComputerInfoQry.strIPAddress != null) q.P("ip_address", clsComputerInfoQry.strIPAddress);
            if (clsComputerInfoQry.strMacAddress != null) q.P("mac_address", clsComputerInfoQry.strMacAddress);
            if (clsComputerInfoQry.strHDID != null) q.P("hd_id", clsComputerInfoQry.strHDID);
            System.Collections.Generic.IList<IDictionary> listRow = Select(q);
            if (listRow.Count > 0)
            {
                clsComputerInfo = ReadComputer(listRow[0]);
            }
            return listRow.Count;
        }

        /// <summary>
        /// 计算机行
        /// </summary>
        internal static IHDComputerInfo ReadComputer(IDictionary r)
        {
            IHDComputerInfo cls = new IHDComputerInfo();
            cls.strComputerID = S(r, "computer_id");
            cls.strIPAddress = S(r, "ip_address");
            cls.strMacAddress = S(r, "mac_address");
            cls.strHDID = S(r, "hd_id");
            cls.strComputerName = S(r, "computer_name");
            cls.strDeptCode = S(r, "dept_code");
            cls.strWardCode = S(r, "ward_code");
            cls.eSecretLevel = E<IHDEnumSecretLevel>(r, "secret_level");
            object o = V(r, "valid");
            cls.bValid = o == null ? (bool?)null : (bool)o;
            cls.ePosition = E<IHDEnumPosition>(r, "position");
            return cls;
        }
    }
}

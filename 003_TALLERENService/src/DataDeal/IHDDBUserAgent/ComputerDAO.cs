/*
 * Finds a registered computer by the identifiers a client reports and maps its row into an
 * IHDComputerInfo. GetComputerID builds the WHERE clause and its bindings in two passes over the
 * same four null tests, always limited to valid rows, and takes the first match in computer_id
 * order. COMPUTER_COLUMNS and ReadComputer are internal and static, so other code in the assembly
 * can select and read computer rows the same way.
 */
using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDBUserAgent
{
    /// <summary>
    /// ComputerDAO：数据访问
    /// </summary>
    public class ComputerDAO : DAOBase
    {
        public ComputerDAO(ISession session) : base(session) { }

        /// <summary>
        /// This must list every column ReadComputer reads; a column missing here would be absent
        /// from each row.
        /// </summary>
        internal const string COMPUTER_COLUMNS = "computer_id, ip_address, mac_address, hd_id, computer_name, dept_code, ward_code, secret_level, valid, position";

        /// <summary>
        /// 按机器名、IP、MAC、硬盘号（未给的不作条件）找有效的已注册计算机，取第一台；四项都没给时认不出计算机，视为未注册
        /// </summary>
        public int GetComputerID(IHDComputerInfoQry clsComputerInfoQry, ref IHDComputerInfo clsComputerInfo)
        {
            if (clsComputerInfoQry.strComputerName == null && clsComputerInfoQry.strIPAddress == null
                && clsComputerInfoQry.strMacAddress == null && clsComputerInfoQry.strHDID == null)
            {
                // With no identifier given, nothing is queried, clsComputerInfo is left as passed,
                // and 0 is returned.
                return 0;
            }
            // valid is used as a boolean condition, so rows where it is false or NULL never match.
            StringBuilder sb = new StringBuilder("SELECT " + COMPUTER_COLUMNS + " FROM computer WHERE valid");
            // Each non-null identifier adds an equality test. An empty string still counts as
            // given and matches only an empty column.
            if (clsComputerInfoQry.strComputerName != null)
            {
                sb.Append(" AND computer_name = :computer_name");
            }
            if (clsComputerInfoQry.strIPAddress != null)
            {
                sb.Append(" AND ip_address = :ip_address");
            }
            if (clsComputerInfoQry.strMacAddress != null)
            {
                sb.Append(" AND mac_address = :mac_address");
            }
            if (clsComputerInfoQry.strHDID != null)
            {
                sb.Append(" AND hd_id = :hd_id");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY computer_id").ToString());
            if (clsComputerInfoQry.strComputerName != null)
            {
                clsQuery.SetParam("computer_name", clsComputerInfoQry.strComputerName);
            }
            if (clsComputerInfoQry.strIPAddress != null)
            {
                clsQuery.SetParam("ip_address", clsComputerInfoQry.strIPAddress);
            }
            if (clsComputerInfoQry.strMacAddress != null)
            {
                clsQuery.SetParam("mac_address", clsComputerInfoQry.strMacAddress);
            }
            if (clsComputerInfoQry.strHDID != null)
            {
                clsQuery.SetParam("hd_id", clsComputerInfoQry.strHDID);
            }
            // For example, with name and IP given and two valid rows matching, 2 is returned and
            // clsComputerInfo holds the one first in computer_id order.
            System.Collections.Generic.IList<IDictionary> listRow = Select(clsQuery);
            if (listRow.Count > 0)
            {
                clsComputerInfo = ReadComputer(listRow[0]);
            }
            return listRow.Count;
        }

        /// <summary>
        /// 计算机行
        /// </summary>
        internal static IHDComputerInfo ReadComputer(IDictionary clsRow)
        {
            IHDComputerInfo cls = new IHDComputerInfo();
            cls.strComputerID = ReadString(clsRow, "computer_id");
            cls.strIPAddress = ReadString(clsRow, "ip_address");
            cls.strMacAddress = ReadString(clsRow, "mac_address");
            cls.strHDID = ReadString(clsRow, "hd_id");
            cls.strComputerName = ReadString(clsRow, "computer_name");
            cls.strDeptCode = ReadString(clsRow, "dept_code");
            cls.strWardCode = ReadString(clsRow, "ward_code");
            cls.eSecretLevel = ReadEnum<IHDEnumSecretLevel>(clsRow, "secret_level");
            object objValue = ReadValue(clsRow, "valid");
            // A NULL valid column gives null, not false.
            cls.bValid = objValue == null ? (bool?)null : (bool)objValue;
            cls.ePosition = ReadEnum<IHDEnumPosition>(clsRow, "position");
            return cls;
        }
    }
}

/*
 * Loads the isolation indicator dictionary into a caller's list as IHDIsolationIndicator objects,
 * ordered by serial number.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IsolationIndicatorDictDAO：数据访问
    /// </summary>
    public class IsolationIndicatorDictDAO : DAOBase
    {
        public IsolationIndicatorDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 隔离标志字典，按序号排序
        /// </summary>
        public int GetIsolationIndicatorList(ref IHDIsolationIndicatorList clsListIsolationIndicator)
        {
            // Three columns are read per row. The method returns the count from Fill.
            return Fill(clsListIsolationIndicator, Sql("SELECT serial_no, isolation_indicator, isolation_indicator_name FROM isolation_indicator_dict ORDER BY serial_no"), clsRow =>
            {
                IHDIsolationIndicator cls = new IHDIsolationIndicator();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The indicator column is converted to IHDEnumIsolationIndicator by ReadEnum
                // rather than kept as text.
                cls.eIsolationIndicator = ReadEnum<IHDEnumIsolationIndicator>(clsRow, "isolation_indicator");
                cls.strIsolationIndicatorName = ReadString(clsRow, "isolation_indicator_name");
                return cls;
            });
        }
    }
}

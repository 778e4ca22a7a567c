using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IsolationIndicatorDictDAO
    {
        /// <summary>
        /// 隔离标志字典，按序号排序
        /// </summary>
        public int GetIsolationIndicatorList(ref IHDIsolationIndicatorList clsListIsolationIndicator)
        {
            return Fill(clsListIsolationIndicator, Sql("SELECT serial_no, isolation_indicator, isolation_indicator_name FROM isolation_indicator_dict ORDER BY serial_no"), r =>
            {
                IHDIsolationIndicator cls = new IHDIsolationIndicator();
                cls.nSerialNo = N(r, "serial_no");
                cls.eIsolationIndicator = E<IHDEnumIsolationIndicator>(r, "isolation_indicator");
                cls.strIsolationIndicatorName = S(r, "isolation_indicator_name");
                return cls;
            });
        }
    }
}

/*
 * Loads perform_freq_dict in serial_no order into the caller's IHDPerformFreqList, building a
 * LANNEVELPerformFreq for each row through Fill.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// PerformFreqDictDAO：数据访问
    /// </summary>
    public class PerformFreqDictDAO : DAOBase
    {
        public PerformFreqDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 执行频次字典，按序号排序
        /// </summary>
        public int GetPerfromFreqList(ref IHDPerformFreqList clsListPerformFreq)
        {
            // Unlike the other dictionaries, there is no input_code column; each row carries a
            // description, a counter, an interval and the interval's units.
            return Fill(clsListPerformFreq, Sql("SELECT serial_no, freq_desc, freq_counter, freq_interval, freq_interval_units FROM perform_freq_dict ORDER BY serial_no"), clsRow =>
            {
                LANNEVELPerformFreq cls = new LANNEVELPerformFreq();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strFreqDesc = ReadString(clsRow, "freq_desc");
                // The counter and interval are read as ints, and the units as free text.
                cls.nFreqCounter = ReadInt(clsRow, "freq_counter");
                cls.nFreqInterval = ReadInt(clsRow, "freq_interval");
                cls.strFreqIntervalUnits = ReadString(clsRow, "freq_interval_units");
                return cls;
            });
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class PerformFreqDictDAO
    {
        /// <summary>
        /// 执行频次字典，按序号排序
        /// </summary>
        public int GetPerfromFreqList(ref IHDPerformFreqList clsListPerformFreq)
        {
            return Fill(clsListPerformFreq, Sql("SELECT serial_no, freq_desc, freq_counter, freq_interval, freq_interval_units FROM perform_freq_dict ORDER BY serial_no"), r =>
            {
                LANNEVELPerformFreq cls = new LANNEVELPerformFreq();
                cls.nSerialNo = N(r, "serial_no");
                cls.strFreqDesc = S(r, "freq_desc");
                cls.nFreqCounter = N(r, "freq_counter");
                cls.nFreqInterval = N(r, "freq_interval");
                cls.strFreqIntervalUnits = S(r, "freq_interval_units");
                return cls;
            });
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class NurseRankDictDAO
    {
        /// <summary>
        /// 班次字典，按序号排序
        /// </summary>
        public int GetRankInfoList(ref IHDRankInfoList clsListRankInfo)
        {
            return Fill(clsListRankInfo, Sql("SELECT serial_no, rank_code, rank_discription, input_code, time_from, time_to FROM nurse_rank_dict ORDER BY serial_no"), r =>
            {
                IHDRankDict cls = new IHDRankDict();
                cls.nSerialNo = N(r, "serial_no");
                cls.strRankCode = S(r, "rank_code");
                cls.strRankDiscription = S(r, "rank_discription");
                cls.strInputCode = S(r, "input_code");
                cls.dtTimeFrom = DT(r, "time_from");
                cls.dtTimeTo = DT(r, "time_to");
                return cls;
            });
        }
    }
}

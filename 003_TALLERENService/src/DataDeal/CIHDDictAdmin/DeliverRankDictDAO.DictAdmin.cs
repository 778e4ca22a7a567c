using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DeliverRankDictDAO
    {
        /// <summary>
        /// 产程字典，按序号排序
        /// </summary>
        public int GetDeliverRankList(ref IHDDeliverRankInfoList clsListDeliverRankInfo)
        {
            return Fill(clsListDeliverRankInfo, Sql("SELECT serial_no, priority, deliver_rank_code, deliver_rank_name, input_code FROM deliver_rank_dict ORDER BY serial_no"), r =>
            {
                IHDDeliverRankDict cls = new IHDDeliverRankDict();
                cls.nSerialNo = N(r, "serial_no");
                cls.nPriority = N(r, "priority");
                cls.strDeliverRankCode = S(r, "deliver_rank_code");
                cls.strDeliverRankName = S(r, "deliver_rank_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

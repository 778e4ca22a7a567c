/*
 * Loads deliver_rank_dict in serial_no order into the caller's IHDDeliverRankInfoList, one
 * IHDDeliverRankDict per row, built in the lambda passed to Fill.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DeliverRankDictDAO：数据访问
    /// </summary>
    public class DeliverRankDictDAO : DAOBase
    {
        public DeliverRankDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 产程字典，按序号排序
        /// </summary>
        public int GetDeliverRankList(ref IHDDeliverRankInfoList clsListDeliverRankInfo)
        {
            return Fill(clsListDeliverRankInfo, Sql("SELECT serial_no, priority, deliver_rank_code, deliver_rank_name, input_code FROM deliver_rank_dict ORDER BY serial_no"), clsRow =>
            {
                IHDDeliverRankDict cls = new IHDDeliverRankDict();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // priority is read along with the other columns but plays no part in ordering;
                // rows are sorted by serial_no alone.
                cls.nPriority = ReadInt(clsRow, "priority");
                cls.strDeliverRankCode = ReadString(clsRow, "deliver_rank_code");
                cls.strDeliverRankName = ReadString(clsRow, "deliver_rank_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

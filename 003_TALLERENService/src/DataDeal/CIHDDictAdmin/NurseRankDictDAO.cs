/*
 * Loads the shift dictionary into a caller's list in serial-number order. Each shift carries a
 * code, description, input code, and start and end times read as DateTime values.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NurseRankDictDAO：数据访问
    /// </summary>
    public class NurseRankDictDAO : DAOBase
    {
        public NurseRankDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 班次字典，按序号排序
        /// </summary>
        public int GetRankInfoList(ref IHDRankInfoList clsListRankInfo)
        {
            // The description column is selected under the name rank_discription and stored in
            // strRankDiscription.
            return Fill(clsListRankInfo, Sql("SELECT serial_no, rank_code, rank_discription, input_code, time_from, time_to FROM nurse_rank_dict ORDER BY serial_no"), clsRow =>
            {
                IHDRankDict cls = new IHDRankDict();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strRankCode = ReadString(clsRow, "rank_code");
                cls.strRankDiscription = ReadString(clsRow, "rank_discription");
                cls.strInputCode = ReadString(clsRow, "input_code");
                // time_from and time_to are read through ReadDateTime into dtTimeFrom and
                // dtTimeTo.
                cls.dtTimeFrom = ReadDateTime(clsRow, "time_from");
                cls.dtTimeTo = ReadDateTime(clsRow, "time_to");
                return cls;
            });
        }
    }
}

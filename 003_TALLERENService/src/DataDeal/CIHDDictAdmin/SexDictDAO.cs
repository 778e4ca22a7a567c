/*
 * Loads every row of sex_dict in serial_no order into the caller's IHDSexList, building a
 * LANNEVELSex for each row through Fill.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// SexDictDAO：数据访问
    /// </summary>
    public class SexDictDAO : DAOBase
    {
        public SexDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 性别字典，按序号排序
        /// </summary>
        public int GetSexList(ref IHDSexList clsListSex)
        {
            // serial_no alone decides the order the list receives.
            return Fill(clsListSex, Sql("SELECT serial_no, sex_code, sex_name, input_code FROM sex_dict ORDER BY serial_no"), clsRow =>
            {
                LANNEVELSex cls = new LANNEVELSex();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The sex code is kept as a string rather than read as an enum or char.
                cls.strSexCode = ReadString(clsRow, "sex_code");
                cls.strSexName = ReadString(clsRow, "sex_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

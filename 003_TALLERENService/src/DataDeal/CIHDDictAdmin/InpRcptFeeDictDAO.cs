/*
 * Reads the inpatient receipt fee class dictionary into a caller's list, one IHDInpRcptFee per
 * row.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InpRcptFeeDictDAO：数据访问
    /// </summary>
    public class InpRcptFeeDictDAO : DAOBase
    {
        public InpRcptFeeDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 住院收据费用类别字典
        /// </summary>
        public int GetInpRcptFeeList(ref IHDInpRcptFeeList clsList)
        {
            // SELECT * fetches every column, but only four are mapped, by name. fee_class_code
            // breaks ties between rows that share a serial number.
            return Fill(clsList, Sql("SELECT * FROM inp_rcpt_fee_dict ORDER BY serial_no, fee_class_code"), clsRow => new IHDInpRcptFee
            {
                nSerialNO = ReadInt(clsRow, "serial_no"), strFeeClassCode = ReadString(clsRow, "fee_class_code"), strFeeClassName = ReadString(clsRow, "fee_class_name"), strInputCode = ReadString(clsRow, "input_code")
            });
        }
    }
}

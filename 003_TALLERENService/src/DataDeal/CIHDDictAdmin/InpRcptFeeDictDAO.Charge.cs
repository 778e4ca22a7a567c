using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class InpRcptFeeDictDAO
    {
        /// <summary>
        /// 住院收据费用类别字典
        /// </summary>
        public int GetInpRcptFeeList(ref IHDInpRcptFeeList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM inp_rcpt_fee_dict ORDER BY serial_no, fee_class_code"), r => new IHDInpRcptFee
            {
                nSerialNO = N(r, "serial_no"), strFeeClassCode = S(r, "fee_class_code"), strFeeClassName = S(r, "fee_class_name"), strInputCode = S(r, "input_code")
            });
        }
    }
}

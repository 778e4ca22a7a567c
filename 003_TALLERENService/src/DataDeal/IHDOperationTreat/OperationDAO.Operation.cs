using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationDAO
    {
        /// <summary>
        /// 新的手术号（序列）
        /// </summary>
        public int FetchNewOperationNo(ref string strSerialNo)
        {
            strSerialNo = NextVal("operation_no_seq").ToString();
            return 1;
        }
    }
}

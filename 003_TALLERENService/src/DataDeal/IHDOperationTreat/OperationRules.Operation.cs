using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationRules
    {
        /// <summary>
        /// 新的手术号
        /// </summary>
        public int FetchNewOperationNo(ref string strSerialNo)
        {
            return m_clsDAO.FetchNewOperationNo(ref strSerialNo);
        }
    }
}

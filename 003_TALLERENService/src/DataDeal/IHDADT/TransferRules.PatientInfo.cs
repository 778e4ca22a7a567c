using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class TransferRules
    {
        /// <summary>
        /// 改转科记录：原记录与新记录必填
        /// </summary>
        public int UpdatePatTransferInfo(IHDPatTransferInfo clsOld, IHDPatTransferInfo clsNew)
        {
            m_clsValidate.CheckRequired(clsOld, "clsPatTransferInfoOld");
            m_clsValidate.CheckRequired(clsNew, "clsPatTransferInfo");
            return m_clsDAO.UpdatePatTransferInfo(clsOld, clsNew);
        }
    }
}

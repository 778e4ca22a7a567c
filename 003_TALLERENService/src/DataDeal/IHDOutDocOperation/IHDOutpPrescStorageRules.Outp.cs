using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    public partial class IHDOutpPrescStorageRules
    {
        /// <summary>
        /// 费别的处方药房，费别名称必填
        /// </summary>
        public int SearchOutpPrescStorage(string strChargeTypeName, ref IHDOutpPrescStorageList clsListOutpPrescStorage)
        {
            m_clsValidate.CheckRequired(strChargeTypeName, "strChargeTypeName");
            m_clsValidate.CheckRequired(clsListOutpPrescStorage, "clsListOutpPrescStorage");
            return m_clsDAO.SearchOutpPrescStorage(strChargeTypeName, ref clsListOutpPrescStorage);
        }
    }
}

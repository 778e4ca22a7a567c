/*
 * Requires a charge type name and a target list, then lets IHDOutpPrescStorageDAO fill the list
 * with that charge type's storage departments and returns its count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// IHDOutpPrescStorageRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDOutpPrescStorageRules : RulesBase<IHDOutpPrescStorageDAO, IHDOutpPrescStorageValidate>
    {
        public IHDOutpPrescStorageRules(IHDOutpPrescStorageDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 费别的处方药房，费别名称必填
        /// </summary>
        public int SearchOutpPrescStorage(string strChargeTypeName, ref IHDOutpPrescStorageList clsListOutpPrescStorage)
        {
            m_clsValidate.CheckRequired(strChargeTypeName, "strChargeTypeName");
            // The list must exist, because the DAO adds rows to it through ref.
            m_clsValidate.CheckRequired(clsListOutpPrescStorage, "clsListOutpPrescStorage");
            return m_clsDAO.SearchOutpPrescStorage(strChargeTypeName, ref clsListOutpPrescStorage);
        }
    }
}

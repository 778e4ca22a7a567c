/*
 * Checks that the list argument is given, then asks the DAO for the administration-route
 * dictionary.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AdministrationDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class AdministrationDictRules : RulesBase<AdministrationDictDAO, AdministrationDictValidate>
    {
        public AdministrationDictRules(AdministrationDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 给药途径字典
        /// </summary>
        public int GetDrugAdminList(ref IHDDrugAdminList clsListDrugAdmin)
        {
            // The check runs before the DAO is called, so the query is not issued for a missing
            // list.
            m_clsValidate.CheckRequired(clsListDrugAdmin, "clsListDrugAdmin");
            return m_clsDAO.GetDrugAdminList(ref clsListDrugAdmin);
        }
    }
}

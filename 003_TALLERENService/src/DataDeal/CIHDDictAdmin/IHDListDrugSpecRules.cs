/*
 * Guards the drug-stock insurance-type lookup. The drug code and then the target list go through
 * the required-value check before the DAO query runs, and the DAO's count is returned as is.
 */
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDListDrugSpecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDListDrugSpecRules : RulesBase<IHDListDrugSpecDAO, IHDListDrugSpecValidate>
    {
        public IHDListDrugSpecRules(IHDListDrugSpecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 药品库存中的医保类型，药品编码必填
        /// </summary>
        public int GetDrugStockCount(string strDrugCode, string strStorage, ref List<string> strListMedType)
        {
            // Storage is not checked, because a null storage matters to the DAO query, where it
            // widens the search to all storages.
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            m_clsValidate.CheckRequired(strListMedType, "strListMedType");
            return m_clsDAO.GetDrugStockCount(strDrugCode, strStorage, ref strListMedType);
        }
    }
}

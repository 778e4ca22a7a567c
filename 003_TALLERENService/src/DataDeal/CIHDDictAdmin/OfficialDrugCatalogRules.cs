/*
 * Guards the restriction lookup. Drug code, insurance type and charge type go through the
 * required-value check, in that order, before OfficialDrugCatalogDAO runs.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OfficialDrugCatalogRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OfficialDrugCatalogRules : RulesBase<OfficialDrugCatalogDAO, OfficialDrugCatalogValidate>
    {
        public OfficialDrugCatalogRules(OfficialDrugCatalogDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 限制用药目录，药品编码、医保类型与费别必填
        /// </summary>
        public int GetDrugCatLog(string strDrugCode, string strMedType, string strChargeType, ref int iConstrain)
        {
            // All three keys are checked because the DAO matches on each one with equality.
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            m_clsValidate.CheckRequired(strMedType, "strMedType");
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            return m_clsDAO.GetDrugCatLog(strDrugCode, strMedType, strChargeType, ref iConstrain);
        }
    }
}

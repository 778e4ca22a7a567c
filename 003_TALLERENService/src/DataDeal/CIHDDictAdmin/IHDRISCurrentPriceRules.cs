/*
 * Passes a current-price search straight through to IHDRISCurrentPriceDAO, with no argument
 * checked at this layer.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDRISCurrentPriceRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDRISCurrentPriceRules : RulesBase<IHDRISCurrentPriceDAO, IHDRISCurrentPriceValidate>
    {
        public IHDRISCurrentPriceRules(IHDRISCurrentPriceDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 现行价表，项目代码为空时取全部
        /// </summary>
        public int SearchPriceList(string strItemCode, ref IHDRISCurrentPriceList clsListPrice)
        {
            // The ref list is handed on as a plain argument, so the DAO works on the object the
            // caller supplied. An empty code selects every current price.
            return m_clsDAO.SearchPriceList(strItemCode, clsListPrice);
        }
    }
}

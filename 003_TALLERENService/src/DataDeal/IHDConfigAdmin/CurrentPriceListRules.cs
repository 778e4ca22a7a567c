/*
 * Checks arguments with CheckRequired and forwards each price list lookup to CurrentPriceListDAO,
 * returning the DAO's count. For the two lookups by class and code, the item code and the output
 * list are checked, and the enum class is a value type that is passed on as is.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// CurrentPriceListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class CurrentPriceListRules : RulesBase<CurrentPriceListDAO, CurrentPriceListValidate>
    {
        public CurrentPriceListRules(CurrentPriceListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 收费项目的当前价格，项目代码必填
        /// </summary>
        public int GetCurrentPrice(IHDEnumChargeItemClass eChargeItemClass, string strItemCode, ref IHDChargeItemPriceList clsListChargeItemPrice)
        {
            m_clsValidate.CheckRequired(strItemCode, "strItemCode");
            m_clsValidate.CheckRequired(clsListChargeItemPrice, "clsListChargeItemPrice");
            return m_clsDAO.GetCurrentPrice(eChargeItemClass, strItemCode, ref clsListChargeItemPrice);
        }

        /// <summary>
        /// 收费项目的价表项，项目代码必填
        /// </summary>
        public int GetPriceItemList(IHDEnumChargeItemClass eChargeItemClass, string strItemCode, ref IHDPriceItemList clsListPriceItem)
        {
            m_clsValidate.CheckRequired(strItemCode, "strItemCode");
            m_clsValidate.CheckRequired(clsListPriceItem, "clsListPriceItem");
            return m_clsDAO.GetPriceItemList(eChargeItemClass, strItemCode, ref clsListPriceItem);
        }

        /// <summary>
        /// 按规格查价表项
        /// </summary>
        public int GetPriceItemListBySpec(IHDPriceItemQry clsPriceItemQry, ref IHDPriceItemList clsListPriceItem)
        {
            // Only the query object is checked, not its fields: any of them may be null, which the
            // DAO treats as no condition.
            m_clsValidate.CheckRequired(clsPriceItemQry, "clsPriceItemQry");
            m_clsValidate.CheckRequired(clsListPriceItem, "clsListPriceItem");
            return m_clsDAO.GetPriceItemListBySpec(clsPriceItemQry, ref clsListPriceItem);
        }

        /// <summary>
        /// 一个价表项
        /// </summary>
        public int GetPriceItem(IHDPriceItemQry clsPriceItemQry, ref IHDPriceItem clsPriceItem)
        {
            // The output item is not checked, since the DAO assigns it only on a match; when
            // nothing matches it comes back as passed in.
            m_clsValidate.CheckRequired(clsPriceItemQry, "clsPriceItemQry");
            return m_clsDAO.GetPriceItem(clsPriceItemQry, ref clsPriceItem);
        }
    }
}

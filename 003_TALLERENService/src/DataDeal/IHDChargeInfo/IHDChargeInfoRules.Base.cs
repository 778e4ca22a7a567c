using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    public partial class IHDChargeInfoRules
    {
        /// <summary>
        /// 收费项目的当前价格，项目代码、规格、单位必填
        /// </summary>
        public int CalcChargePrice(string strChargeType, IHDEnumChargeItemClass eItemClass, string strItemCode, string strItemSpec,
            string strUnits, ref double dPriceBase, ref double dPriceOut, ref int nItemType)
        {
            m_clsValidate.CheckRequired(strItemCode, "strItemCode");
            m_clsValidate.CheckRequired(strItemSpec, "strItemSpec");
            m_clsValidate.CheckRequired(strUnits, "strUnits");
            return m_clsDAO.CalcChargePrice(strChargeType, eItemClass, strItemCode, strItemSpec, strUnits, ref dPriceBase, ref dPriceOut, ref nItemType);
        }
    }
}

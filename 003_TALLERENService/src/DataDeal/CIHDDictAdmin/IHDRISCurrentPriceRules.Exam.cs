using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IHDRISCurrentPriceRules
    {
        /// <summary>
        /// 现行价表，项目代码为空时取全部
        /// </summary>
        public int SearchPriceList(string strItemCode, ref IHDRISCurrentPriceList clsListPrice)
        {
            return m_clsDAO.SearchPriceList(strItemCode, clsListPrice);
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class ChargeTypeDictRules
    {
        /// <summary>
        /// 费别字典
        /// </summary>
        public int GetChargeTypeList(ref IHDChargeTypeList clsListChargeType)
        {
            m_clsValidate.CheckRequired(clsListChargeType, "clsListChargeType");
            return m_clsDAO.GetChargeTypeList(ref clsListChargeType);
        }

        /// <summary>
        /// 费别的医保对码类型，费别必填
        /// </summary>
        public int GetCheckDrug(string strChargeType, ref char strMedType)
        {
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            return m_clsDAO.GetCheckDrug(strChargeType, ref strMedType);
        }
    }
}

/*
 * Front for ChargeTypeDictDAO. The list, the charge type and the charge type name each go through
 * CheckRequired before their DAO call, and every method returns the DAO's result unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ChargeTypeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ChargeTypeDictRules : RulesBase<ChargeTypeDictDAO, ChargeTypeDictValidate>
    {
        public ChargeTypeDictRules(ChargeTypeDictDAO clsDAO) : base(clsDAO) { }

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
        public int GetCheckDrug(string strChargeType, ref char chMedType)
        {
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            return m_clsDAO.GetCheckDrug(strChargeType, ref chMedType);
        }

        /// <summary>
        /// 新就诊号
        /// </summary>
        public int FetchVisitNo(ref int nVisitNo)
        {
            // There is no argument to check, so the sequence value is fetched directly.
            return m_clsDAO.FetchVisitNo(ref nVisitNo);
        }

        /// <summary>
        /// 费别代码，名称必填
        /// </summary>
        public int GetChargeTypeByName(string strChargeTypeName, ref int nChargeTypeCode)
        {
            // The DAO matches charge_type_name exactly. A return of 0 means no value came back and
            // nChargeTypeCode is untouched.
            m_clsValidate.CheckRequired(strChargeTypeName, "strChargeTypeName");
            return m_clsDAO.GetChargeTypeByName(strChargeTypeName, ref nChargeTypeCode);
        }
    }
}

/*
 * Checks the identity and the result list before ChargeTypeVsIdentityDAO fills the list.
 */
using System.Collections.Generic;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ChargeTypeVsIdentityRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ChargeTypeVsIdentityRules : RulesBase<ChargeTypeVsIdentityDAO, ChargeTypeVsIdentityValidate>
    {
        public ChargeTypeVsIdentityRules(ChargeTypeVsIdentityDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 身份对应的费别，身份必填
        /// </summary>
        public int GetChargeTypeByIdentity(string strIdentity, ref List<string> strListChargeType)
        {
            // The identity is checked first, then the list; the returned count is the DAO's.
            m_clsValidate.CheckRequired(strIdentity, "strIdentity");
            m_clsValidate.CheckRequired(strListChargeType, "strListChargeType");
            return m_clsDAO.GetChargeTypeByIdentity(strIdentity, ref strListChargeType);
        }
    }
}

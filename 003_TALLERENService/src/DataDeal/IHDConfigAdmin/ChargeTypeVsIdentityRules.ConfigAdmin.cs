using System.Collections.Generic;

namespace DataDeal.IHDConfigAdmin
{
    public partial class ChargeTypeVsIdentityRules
    {
        /// <summary>
        /// 身份对应的费别，身份必填
        /// </summary>
        public int GetChargeTypeByIdentity(string strIdentity, ref List<string> strListChargeType)
        {
            m_clsValidate.CheckRequired(strIdentity, "strIdentity");
            m_clsValidate.CheckRequired(strListChargeType, "strListChargeType");
            return m_clsDAO.GetChargeTypeByIdentity(strIdentity, ref strListChargeType);
        }
    }
}

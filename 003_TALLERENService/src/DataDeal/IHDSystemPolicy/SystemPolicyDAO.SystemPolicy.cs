using System.Collections.Generic;

namespace DataDeal.IHDSystemPolicy
{
    public partial class SystemPolicyDAO : ISystemPolicyDAO
    {
        /// <summary>
        /// 策略的取值
        /// </summary>
        public int GetPolicyValue(string strPolicyName, ref string strPolicyValue)
        {
            List<string> list = new List<string>();
            int nCount = Fill(list, Sql("SELECT policy_value FROM system_policy WHERE policy_name = :policy_name").P("policy_name", strPolicyName), r => S(r, "policy_value"));
            if (nCount > 0)
            {
                strPolicyValue = list[0];
            }
            return nCount;
        }
    }
}

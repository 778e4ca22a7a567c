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
            int nCount = Fill(list, Sql("SELECT policy_value FROM system_policy WHERE policy_name = :policy_name").SetParam("policy_name", strPolicyName), clsRow => ReadString(clsRow, "policy_value"));
            if (nCount > 0)
            {
                strPolicyValue = list[0];
            }
            return nCount;
        }
    }
}

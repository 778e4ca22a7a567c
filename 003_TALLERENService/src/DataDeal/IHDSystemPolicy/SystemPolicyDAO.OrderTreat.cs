using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDSystemPolicy
{
    public partial class SystemPolicyDAO
    {
        /// <summary>
        /// 整数型策略值（system_policy 中名为 strPolicyName 的一行）；无此行时不改 nValue
        /// </summary>
        public int GetIntPolicy(string strPolicyName, ref int nValue)
        {
            IList list = Sql("SELECT policy_value FROM system_policy WHERE policy_name = :policy_name").SetParam("policy_name", strPolicyName).List();
            if (list.Count > 0 && list[0] != null)
            {
                nValue = System.Convert.ToInt32(list[0]);
            }
            return list.Count;
        }
    }
}

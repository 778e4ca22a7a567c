/*
 * Looks up system_policy rows by policy_name and either converts the value to an int or returns it
 * as a string. In both cases a missing row leaves the ref argument unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDSystemPolicy
{
    /// <summary>
    /// SystemPolicyDAO：数据访问
    /// </summary>
    public class SystemPolicyDAO : DAOBase, ISystemPolicyDAO
    {
        public SystemPolicyDAO(ISession session) : base(session) { }

        /// <summary>
        /// 整数型策略值（system_policy 中名为 strPolicyName 的一行）；无此行时不改 nValue
        /// </summary>
        public int GetIntPolicy(string strPolicyName, ref int nValue)
        {
            IList list = Sql("SELECT policy_value FROM system_policy WHERE policy_name = :policy_name").SetParam("policy_name", strPolicyName).List();
            // A missing row or a NULL value leaves nValue as passed. "30" becomes 30, and a
            // non-numeric string makes Convert.ToInt32 throw FormatException. The count is
            // returned even when the value was NULL.
            if (list.Count > 0 && list[0] != null)
            {
                nValue = System.Convert.ToInt32(list[0]);
            }
            return list.Count;
        }

        /// <summary>
        /// 策略的取值
        /// </summary>
        public int GetPolicyValue(string strPolicyName, ref string strPolicyValue)
        {
            List<string> list = new List<string>();
            // If several rows share the name, the first one Fill added wins.
            int nCount = Fill(list, Sql("SELECT policy_value FROM system_policy WHERE policy_name = :policy_name").SetParam("policy_name", strPolicyName), clsRow => ReadString(clsRow, "policy_value"));
            if (nCount > 0)
            {
                strPolicyValue = list[0];
            }
            return nCount;
        }
    }
}

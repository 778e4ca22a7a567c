/*
 * Declares the lookup of one policy's value by name, returned by ref.
 */
namespace DataDeal.IHDSystemPolicy
{
    /// <summary>
    /// 系统策略的数据访问
    /// </summary>
    public interface ISystemPolicyDAO
    {
        int GetPolicyValue(string strPolicyName, ref string strPolicyValue);
    }
}

/*
 * Declares a single required-value check taking the value and its name.
 */
namespace DataDeal.IHDSystemPolicy
{
    /// <summary>
    /// 系统策略的参数校验
    /// </summary>
    public interface ISystemPolicyValidater
    {
        void CheckRequired(object objValue, string strName);
    }
}

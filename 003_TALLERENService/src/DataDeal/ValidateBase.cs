/*
 * Rejects a missing required argument by throwing CIHDDBInvalidParamExp with the argument's name.
 */
using System;

namespace DataDeal
{
    /// <summary>
    /// Validate 基类：必填参数为空时抛出 CIHDDBInvalidParamExp（消息为参数名）
    /// </summary>
    public class ValidateBase
    {
        /// <summary>
        /// 对象不能为 null，字符串不能为空
        /// </summary>
        public void CheckRequired(object objValue, string strName)
        {
            // Only null and the zero-length string fail. A whitespace-only string passes, and so
            // does a boxed value type such as 0.
            if (objValue == null || (objValue is string && ((string)objValue).Length == 0))
            {
                throw new CIHDDBInvalidParamExp(strName);
            }
        }
    }
}

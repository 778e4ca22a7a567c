/*
 * Exception type for bad data-layer arguments, based on ApplicationException.
 */
using System;

namespace DataDeal
{
    /// <summary>
    /// 数据层参数不合法，消息为不合法的参数名
    /// </summary>
    public class CIHDDBInvalidParamExp : ApplicationException
    {
        public CIHDDBInvalidParamExp() : base() { }
        public CIHDDBInvalidParamExp(string strParam) : base(strParam) { }
    }
}

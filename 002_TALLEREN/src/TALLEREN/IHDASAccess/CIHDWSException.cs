using System;

namespace TALLEREN.IHDASAccess
{
    /// <summary>
    /// WebService调用中的异常
    /// </summary>
    public class CIHDWSException:Exception
    {
        #region Ctor
        /// <summary>
        /// 构造函数
        /// </summary>
        public CIHDWSException()
            :base()
        {
        }
        /// <summary>
        /// 带异常信息的构造函数
        /// </summary>
        /// <param name="strMessage">异常信息</param>
        public CIHDWSException(string strMessage)
            : base(strMessage)
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strMessage">异常信息</param>
        /// <param name="innerException">内部的异常信息</param>
        public CIHDWSException(string strMessage,Exception innerException)
            : base(strMessage,innerException)
        {
        }
        #endregion
    }
}

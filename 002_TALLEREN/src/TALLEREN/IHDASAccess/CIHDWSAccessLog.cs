using TALLEREN.DataModel;
using TALLEREN.ActCommon.ActLog;

namespace TALLEREN.IHDASAccess
{
    /// <summary>
    /// WebService访问日志
    /// </summary>
    public class CIHDWSAccessLog
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CIHDWSAccessLog()
        {
        }
    }
}

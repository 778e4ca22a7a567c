/*
 * Shared constants. SUCCEED and DATA_NOT_EXIST mirror the 0 and 1 result codes that the access
 * methods document.
 */
using TALLEREN.DataModel;
using TALLEREN.ActCommon.ActLog;

namespace TALLEREN.IHDASAccess
{
    /// <summary>
    /// 常量类
    /// </summary>
    public class CIHDActConst
    {
        //成功
        public const int SUCCEED = 0;
        //失败
        public const int DATA_NOT_EXIST = 1;
        //记录异常日志标志
        public const int EXCEPTION_EVENT_LOG = 1;
        public const string NAMESPACE = "";

    }
}

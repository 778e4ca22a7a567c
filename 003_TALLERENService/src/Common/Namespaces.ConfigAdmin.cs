// Namespaces that the using lines of UserAdminService name, and the log names it uses there.
global using IHDWSEventLog = TALLEREN.ActCommon.IHDWSEventLog;

namespace TALLEREN.DataModel.Exception
{
}

namespace TALLEREN.DataModel.WCF
{
    /// <summary>
    /// UserAdminService 所用的日志级别名；INFO 日志在 DEBUG 级别写出（ERROR 级别只写错误）
    /// </summary>
    public static class EnumLogLevel
    {
        public const eLogLevel INFO = eLogLevel.DEBUG;
    }
}

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 整合浏览的返回码：Success 为 0，小于 0 表示错误
    /// </summary>
    public static class ErrorCode
    {
        public const int Success = 0;
    }
}

namespace TALLEREN.Service
{
    /// <summary>
    /// 服务返回码
    /// </summary>
    public static class EnumErrorCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const int ERR_CODE_OK = 0;
    }
}

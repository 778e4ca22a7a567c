namespace DataDeal
{
    /// <summary>
    /// 查询状态：OK 查到数据，Fail 没有数据
    /// </summary>
    public enum Enum_QueryState
    {
        OK = 0,
        Fail = 1
    }
}

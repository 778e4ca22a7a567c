namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDOperatingRoomRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public partial class IHDOperatingRoomRules : RulesBase<IHDOperatingRoomDAO, IHDOperatingRoomValidate>
    {
        public IHDOperatingRoomRules(IHDOperatingRoomDAO clsDAO) : base(clsDAO) { }
    }
}

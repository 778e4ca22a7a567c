/*
 * Contract for group-order rules: inject a validator, then add or remove a group order for a
 * database user.
 */
namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// 医嘱套餐主记录规则接口
    /// </summary>
    public interface IGroupOrderMasterRules
    {
        void SetValidate(GroupOrderMasterValidate clsValidate);
        int AddUserGroupOrder(string strDBUser, string strGroupOrderID);
        int DeleteUserGroupOrder(string strDBUser, string strGroupOrderID);
    }
}

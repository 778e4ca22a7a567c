/*
 * Declares the remind operations reachable through the interface: setting the validator, batch
 * delete, fetching a new ID and insert.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// 提醒规则接口
    /// </summary>
    public interface IRemindRules
    {
        void SetValidate(RemindValidate clsValidate);
        int DeleteRemindList(IHDRemindList clsListRemind);
        int FetchNewRemindID(ref long lRemindID);
        int InsertRemind(IHDRemind clsRemind);
    }
}

/*
 * Checks the query object and the result list with CheckRequired, then asks the DAO for operating
 * rooms. The DAO reads the query's fields and fills the list, and its count is returned unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDOperatingRoomRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDOperatingRoomRules : RulesBase<IHDOperatingRoomDAO, IHDOperatingRoomValidate>
    {
        public IHDOperatingRoomRules(IHDOperatingRoomDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 手术间
        /// </summary>
        public int GetOperatingRoomList(IHDOperatingRoomQry clsOperatingRoomQry, ref IHDOperatingRoomList clsListOperatingRoom)
        {
            m_clsValidate.CheckRequired(clsOperatingRoomQry, "clsOperatingRoomQry");
            m_clsValidate.CheckRequired(clsListOperatingRoom, "clsListOperatingRoom");
            return m_clsDAO.GetOperatingRoomList(clsOperatingRoomQry, ref clsListOperatingRoom);
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class IHDOperatingRoomRules
    {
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

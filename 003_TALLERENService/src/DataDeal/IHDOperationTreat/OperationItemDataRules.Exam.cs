using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationItemDataRules
    {
        /// <summary>
        /// 由会话建立（DAO 用同一会话）
        /// </summary>
        public OperationItemDataRules(ISession session) : base(new OperationItemDataDAO(session)) { }

        /// <summary>
        /// 术中采集的视频、图片、音频数据
        /// </summary>
        public int GetOperationItemData(IHDOperationItemDataQry clsQry, ref IHDOperationItemDataList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsOperationItemDataQry");
            return m_clsDAO.GetOperationItemData(clsQry, clsList);
        }
    }
}

/*
 * Checks trail-item requests with CheckRequired and forwards them to TrailItemsDAO. Insert needs
 * the object, item ID and patient ID, and update needs the object and item ID. The new-ID fetch
 * and the lookup by ID go through unchecked.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    /// <summary>
    /// TrailItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class TrailItemsRules : RulesBase<TrailItemsDAO, TrailItemsValidate>
    {
        public TrailItemsRules(TrailItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 新的待查项目ID（序列）
        /// </summary>
        public int FetchNewTrailItemID(ref long lItemID)
        {
            return m_clsDAO.FetchNewTrailItemID(ref lItemID);
        }

        /// <summary>
        /// 插入待查项目，项目ID、病人ID必填
        /// </summary>
        public int InsertTrailItems(IHDTrailItems clsTrailItems)
        {
            m_clsValidate.CheckRequired(clsTrailItems, "clsTrailItems");
            m_clsValidate.CheckRequired(clsTrailItems.lItemID, "lItemID");
            m_clsValidate.CheckRequired(clsTrailItems.strPatientID, "strPatientID");
            return m_clsDAO.InsertTrailItems(clsTrailItems);
        }

        /// <summary>
        /// 按项目ID取待查项目
        /// </summary>
        public int GetTrailItemsInfoByItemID(long lItemID, ref IHDTrailItems clsTrailItems)
        {
            // No check is made here, and a null clsTrailItems is allowed, because the DAO creates
            // one when a row is found.
            return m_clsDAO.GetTrailItemsInfoByItemID(lItemID, ref clsTrailItems);
        }

        /// <summary>
        /// 按项目ID更新待查项目（完成时写删除人、时间、说明），项目ID必填；未给的项保持原值
        /// </summary>
        public int UpdateTrailItem(IHDTrailItems clsTrailItems)
        {
            m_clsValidate.CheckRequired(clsTrailItems, "clsTrailItems");
            // Only the item ID is required; fields left null keep their stored values in the DAO's
            // update.
            m_clsValidate.CheckRequired(clsTrailItems.lItemID, "lItemID");
            return m_clsDAO.UpdateTrailItem(clsTrailItems);
        }
    }
}

/*
 * Checks that a detail line and its master serial number are present before inserting through
 * DeliverRankItemsDAO. Deletion by master serial number goes straight to the DAO with no check.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDRank
{
    /// <summary>
    /// DeliverRankItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DeliverRankItemsRules : RulesBase<DeliverRankItemsDAO, DeliverRankItemsValidate>
    {
        public DeliverRankItemsRules(DeliverRankItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 记一条交班明细，主表序号必填
        /// </summary>
        public int InsertDeliverRankItems(IHDDeliverRankItems clsDeliverRankItems)
        {
            m_clsValidate.CheckRequired(clsDeliverRankItems, "clsDeliverRankItems");
            m_clsValidate.CheckRequired(clsDeliverRankItems.lRelatedSerialNo, "clsDeliverRankItems.lRelatedSerialNo");
            return m_clsDAO.InsertDeliverRankItems(clsDeliverRankItems);
        }

        /// <summary>
        /// 删主表的全部交班明细
        /// </summary>
        public int DeleteDeliverRankItems(long lRelatedSerialNo)
        {
            // Any long is accepted; a serial number with no lines simply deletes nothing.
            return m_clsDAO.DeleteDeliverRankItems(lRelatedSerialNo);
        }
    }
}

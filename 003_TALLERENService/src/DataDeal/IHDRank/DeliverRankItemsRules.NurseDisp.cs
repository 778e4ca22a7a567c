using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDRank
{
    public partial class DeliverRankItemsRules
    {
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
            return m_clsDAO.DeleteDeliverRankItems(lRelatedSerialNo);
        }
    }
}

using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDRank
{
    public partial class DeliverRankMasterRules
    {
        /// <summary>
        /// 保存交班主表（同序号的旧行换掉），序号必填
        /// </summary>
        public int InsertDeliverRankMaster(IHDDeliverRankMaster clsDeliverRankMaster)
        {
            m_clsValidate.CheckRequired(clsDeliverRankMaster, "clsDeliverRankMaster");
            m_clsValidate.CheckRequired(clsDeliverRankMaster.lSerialNo, "clsDeliverRankMaster.lSerialNo");
            return m_clsDAO.InsertDeliverRankMaster(clsDeliverRankMaster);
        }

        /// <summary>
        /// 按序号删交班主表
        /// </summary>
        public int DeleteDeliverRankMaster(long lSerialNo)
        {
            return m_clsDAO.DeleteDeliverRankMaster(lSerialNo);
        }
    }
}

/*
 * Checks that a handover header and its serial number are present, then saves the header through
 * DeliverRankMasterDAO, which replaces any existing header with that serial. Deletion by serial
 * number goes to the DAO unchecked.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDRank
{
    /// <summary>
    /// DeliverRankMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DeliverRankMasterRules : RulesBase<DeliverRankMasterDAO, DeliverRankMasterValidate>
    {
        public DeliverRankMasterRules(DeliverRankMasterDAO clsDAO) : base(clsDAO) { }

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
            // Only the header is deleted; its detail lines need a separate DeleteDeliverRankItems
            // call.
            return m_clsDAO.DeleteDeliverRankMaster(lSerialNo);
        }
    }
}

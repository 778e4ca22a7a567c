/*
 * Passes shift hand-over requests to IHDRankDAO. Fetching a new hand-over ID goes straight through
 * with no checks. The hand-over lookup first runs CheckRequired on both the query and the list to
 * be filled.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDRank
{
    /// <summary>
    /// IHDRankRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDRankRules : RulesBase<IHDRankDAO, IHDRankValidate>
    {
        public IHDRankRules(IHDRankDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 交班主表的新序号
        /// </summary>
        public int FetchNewDeliverRankID(ref long lSerialId)
        {
            return m_clsDAO.FetchNewDeliverRankID(ref lSerialId);
        }

        /// <summary>
        /// 查交班信息（主表与明细）
        /// </summary>
        public int GetDeliverRankInfo(IHDRankQry clsRankQry, ref IHDDeliverRankList clsList)
        {
            // Both arguments are checked before the DAO sees them. The list is passed by ref, so
            // the DAO may fill it or replace it.
            m_clsValidate.CheckRequired(clsRankQry, "clsRankQry");
            m_clsValidate.CheckRequired(clsList, "clsList");
            return m_clsDAO.GetDeliverRankInfo(clsRankQry, ref clsList);
        }
    }
}

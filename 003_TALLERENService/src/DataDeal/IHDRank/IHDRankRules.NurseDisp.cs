using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDRank
{
    public partial class IHDRankRules
    {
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
            m_clsValidate.CheckRequired(clsRankQry, "clsRankQry");
            m_clsValidate.CheckRequired(clsList, "clsList");
            return m_clsDAO.GetDeliverRankInfo(clsRankQry, ref clsList);
        }
    }
}

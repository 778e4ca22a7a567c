/*
 * Serves handover records. FetchNewDeliverRankID takes header serial numbers from a database
 * sequence, and GetDeliverRankInfo returns headers together with their detail lines. The header
 * query is built from whichever filters the IHDRankQry carries. The patient and visit filters are
 * written once as SQL text and used twice: in an EXISTS test on the headers and in each header's
 * detail query. SetItemConditions binds their values on both.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDRank
{
    /// <summary>
    /// IHDRankDAO：数据访问
    /// </summary>
    public class IHDRankDAO : DAOBase
    {
        public IHDRankDAO(ISession session) : base(session) { }

        /// <summary>
        /// 交班主表的新序号（序列 deliver_rank_master_seq），返回 1
        /// </summary>
        public int FetchNewDeliverRankID(ref long lSerialId)
        {
            // Each call takes a new value from deliver_rank_master_seq, even if the caller never
            // saves a header with it. The return is always 1.
            lSerialId = NextVal("deliver_rank_master_seq");
            return 1;
        }

        /// <summary>
        /// 交班信息：给了的级别表、交班日期（当天）与病区选主表，给了病人（住院次）时只取有其明细的主表与其明细
        /// </summary>
        public int GetDeliverRankInfo(IHDRankQry clsRankQry, ref IHDDeliverRankList clsList)
        {
            // This is built before the header query because the same text goes both into the
            // EXISTS below and into every detail query.
            StringBuilder sbItem = new StringBuilder();
            if (clsRankQry.strPatientID != null)
            {
                sbItem.Append(" AND i.patient_id = :patient_id");
            }
            if (clsRankQry.nVisitID != null)
            {
                sbItem.Append(" AND i.visit_id = :visit_id");
            }
            // "1 = 1" lets every optional filter begin with AND.
            StringBuilder sb = new StringBuilder("SELECT * FROM deliver_rank_master m WHERE 1 = 1");
            // A null or empty list adds no rank filter, which also keeps an empty IN () out of the
            // SQL.
            bool bRanks = clsRankQry.strListRankCode != null && clsRankQry.strListRankCode.Count > 0;
            if (bRanks)
            {
                sb.Append(" AND m.rank_code IN (:ranks)");
            }
            if (clsRankQry.dtDeliverDate != null)
            {
                // This is a half-open day range. A dtDeliverDate at 15:30 on some day becomes that
                // day's 00:00 inclusive to the next day's 00:00 exclusive, so the time of day in
                // the query is ignored.
                sb.Append(" AND m.deliver_date >= :day AND m.deliver_date < :next_day");
            }
            if (clsRankQry.strWardCode != null)
            {
                sb.Append(" AND m.ward_code = :ward_code");
            }
            if (sbItem.Length > 0)
            {
                // Keeps only headers that have at least one line for the given patient and/or
                // visit.
                sb.Append(" AND EXISTS (SELECT 1 FROM deliver_rank_items i WHERE i.related_serial_no = m.serial_no" + sbItem + ")");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY m.deliver_date, m.serial_no").ToString());
            if (bRanks)
            {
                clsQuery.SetParameterList("ranks", clsRankQry.strListRankCode);
            }
            if (clsRankQry.dtDeliverDate != null)
            {
                clsQuery.SetParam("day", clsRankQry.dtDeliverDate.Value.Date).SetParam("next_day", clsRankQry.dtDeliverDate.Value.Date.AddDays(1));
            }
            if (clsRankQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsRankQry.strWardCode);
            }
            // Binds the same patient and visit values used inside the EXISTS.
            SetItemConditions(clsQuery, clsRankQry);
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDDeliverRank clsDeliverRank = new IHDDeliverRank();
                clsDeliverRank.clsDeliverRankMaster = DeliverRankMasterDAO.ReadDeliverRankMaster(clsRow);
                clsDeliverRank.clsListDeliverRankItem = new IHDDeliverRankItemList();
                // One detail query runs per header row, with the same patient and visit
                // conditions, so only matching lines are attached. Lines come ordered by item_no,
                // then item_sub_no.
                ISQLQuery clsItemQuery = Sql("SELECT * FROM deliver_rank_items i WHERE i.related_serial_no = :serial_no" + sbItem + " ORDER BY i.item_no, i.item_sub_no")
                    .SetParam("serial_no", clsDeliverRank.clsDeliverRankMaster.lSerialNo);
                SetItemConditions(clsItemQuery, clsRankQry);
                Fill(clsDeliverRank.clsListDeliverRankItem, clsItemQuery, DeliverRankItemsDAO.ReadDeliverRankItems);
                return clsDeliverRank;
            });
        }

        /// <summary>
        /// 明细条件（病人、住院次）的参数值
        /// </summary>
        private static void SetItemConditions(ISQLQuery clsQuery, IHDRankQry clsRankQry)
        {
            // Tests exactly what the sbItem block tests, so each query gets a value for every
            // :patient_id and :visit_id it contains and none extra.
            if (clsRankQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsRankQry.strPatientID);
            }
            if (clsRankQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsRankQry.nVisitID);
            }
        }
    }
}

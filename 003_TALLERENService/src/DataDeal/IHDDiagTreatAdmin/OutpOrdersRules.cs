/*
 * A thin rule layer over OutpOrdersDAO. Only the insert checks its argument before the DAO call;
 * the lookup and the two number fetches pass straight through and return the DAO's counts.
 */
using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpOrdersRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutpOrdersRules : RulesBase<OutpOrdersDAO, OutpOrdersValidate>
    {
        public OutpOrdersRules(OutpOrdersDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 一次就诊的门诊医嘱
        /// </summary>
        public int GetOutpOrders(DateTime dtVisitDate, int nVisitNO, ref IHDOutpOrder clsOutpOrder)
        {
            // No check runs here, so a missing header shows up only as a return of 0 with
            // clsOutpOrder unchanged.
            return m_clsDAO.GetOutpOrders(dtVisitDate, nVisitNO, ref clsOutpOrder);
        }

        /// <summary>
        /// 插入门诊医嘱：病人ID、医嘱单号必填
        /// </summary>
        public int InsertOutpOrders(IHDOutpOrder clsOutpOrder)
        {
            // The object is checked first, ahead of the field checks that read from it. Visit date
            // and visit number are not checked here.
            m_clsValidate.CheckRequired(clsOutpOrder, "clsOutpOrder");
            m_clsValidate.CheckRequired(clsOutpOrder.strPatientID, "clsOutpOrder.strPatientID");
            m_clsValidate.CheckRequired(clsOutpOrder.strSerialNO, "clsOutpOrder.strSerialNO");
            return m_clsDAO.InsertOutpOrders(clsOutpOrder);
        }

        /// <summary>
        /// 新医嘱单号
        /// </summary>
        public int FetchNewOutpOrderSeriesNo(ref string strSerialNo)
        {
            return m_clsDAO.FetchNewOutpOrderSeriesNo(ref strSerialNo);
        }

        /// <summary>
        /// 新处方ID
        /// </summary>
        public int FetchNewOutpPrescID(ref int nPrescID)
        {
            return m_clsDAO.FetchNewOutpPrescID(ref nPrescID);
        }
    }
}

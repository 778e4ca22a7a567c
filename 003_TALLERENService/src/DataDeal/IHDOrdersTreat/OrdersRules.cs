/*
 * Sits between callers and OrdersDAO for inpatient orders: each public method runs CheckRequired
 * on its arguments through the inherited m_clsValidate, then passes the same arguments to the DAO
 * method of the same purpose and returns that method's int unchanged. InsertOrder1 is the only
 * method that adds logic: it loops over InsertOrder and totals the results. Two private helpers
 * share the order key checks, and in every method the checks run before the DAO is called.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// OrdersRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OrdersRules : RulesBase<OrdersDAO, OrdersValidate>
    {
        /// <summary>
        /// Only the DAO is passed in; m_clsDAO and m_clsValidate, used throughout, come from
        /// RulesBase.
        /// </summary>
        public OrdersRules(OrdersDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 删除医嘱：病人ID、住院次数、医嘱号、子号必填
        /// </summary>
        public int DeleteOrder(IHDOrder clsOrder)
        {
            // The four key fields are checked before the DAO call; this class guards the delete in
            // no other way.
            CheckOrderKey(clsOrder);
            return m_clsDAO.DeleteOrder(clsOrder);
        }

        /// <summary>
        /// 写入医嘱：病人ID、住院次数、医嘱号、子号必填
        /// </summary>
        public int InsertOrder(IHDOrder clsOrder)
        {
            CheckOrderKey(clsOrder);
            return m_clsDAO.InsertOrder(clsOrder);
        }

        /// <summary>
        /// Checks the order object and its four key fields, reporting each under a name prefixed
        /// with "clsOrder.". DeleteOrder and InsertOrder use it, and so does InsertOrder1 for every
        /// list item, through InsertOrder.
        /// </summary>
        private void CheckOrderKey(IHDOrder clsOrder)
        {
            m_clsValidate.CheckRequired(clsOrder, "clsOrder");
            m_clsValidate.CheckRequired(clsOrder.strPatientID, "clsOrder.strPatientID");
            m_clsValidate.CheckRequired(clsOrder.nVisitID, "clsOrder.nVisitID");
            m_clsValidate.CheckRequired(clsOrder.nOrderNo, "clsOrder.nOrderNo");
            m_clsValidate.CheckRequired(clsOrder.nOrderSubNo, "clsOrder.nOrderSubNo");
        }

        /// <summary>
        /// Makes the same checks as CheckOrderKey but reports bare field names, and checks the
        /// sub-number only when bSubNo is true. The three update methods below pass true, so they
        /// get the full four-field check.
        /// </summary>
        private void CheckKey(IHDOrder clsOrder, bool bSubNo)
        {
            m_clsValidate.CheckRequired(clsOrder, "clsOrder");
            m_clsValidate.CheckRequired(clsOrder.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsOrder.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsOrder.nOrderNo, "nOrderNo");
            if (bSubNo)
            {
                m_clsValidate.CheckRequired(clsOrder.nOrderSubNo, "nOrderSubNo");
            }
        }

        /// <summary>
        /// 医嘱是否存在（病人ID、就诊次、医嘱号必填）
        /// </summary>
        public int ExistOrder(IHDExistOrderQry clsExistOrderQry, ref bool bExists)
        {
            // Unlike the order key checks, this does not require the sub-number. The answer comes
            // back through bExists, next to the DAO's return value.
            m_clsValidate.CheckRequired(clsExistOrderQry, "clsExistOrderQry");
            m_clsValidate.CheckRequired(clsExistOrderQry.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsExistOrderQry.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsExistOrderQry.nOrderNo, "nOrderNo");
            return m_clsDAO.ExistOrder(clsExistOrderQry, ref bExists);
        }

        /// <summary>
        /// 新的医嘱序号
        /// </summary>
        public int FetchNewOrderSerialNo(ref long lSerialNo)
        {
            // There are no arguments to check, so this passes straight through; the new number
            // comes back in lSerialNo.
            return m_clsDAO.FetchNewOrderSerialNo(ref lSerialNo);
        }

        /// <summary>
        /// 频次的缺省执行时间（频次必填）
        /// </summary>
        public int GetDefautSchedule(string strFreqDesc, ref string strDefautSchedule)
        {
            m_clsValidate.CheckRequired(strFreqDesc, "strFreqDesc");
            // Only the frequency is checked. Null goes to the DAO in the route position, which
            // sets this overload apart from the one that takes a route.
            return m_clsDAO.GetDefautSchedule(strFreqDesc, null, ref strDefautSchedule);
        }

        /// <summary>
        /// 频次与途径的缺省执行时间（频次、途径必填）
        /// </summary>
        public int GetDefautSchedule(string strFreqDesc, string strAdministration, ref string strDefautSchedule)
        {
            m_clsValidate.CheckRequired(strFreqDesc, "strFreqDesc");
            m_clsValidate.CheckRequired(strAdministration, "strAdministration");
            return m_clsDAO.GetDefautSchedule(strFreqDesc, strAdministration, ref strDefautSchedule);
        }

        /// <summary>
        /// 全部缺省执行时间
        /// </summary>
        public int GetDefautSchedule(ref IHDPerfromDefautScheduleList list)
        {
            // The list is required because the DAO fills it through the ref parameter.
            m_clsValidate.CheckRequired(list, "clsListPerformSchedule");
            return m_clsDAO.GetDefautSchedule(ref list);
        }

        /// <summary>
        /// 病人最大医嘱号（病人ID必填）
        /// </summary>
        public int GetPatMaxOrderNo(string strPatID, int nVisitID, ref int nOrderNo)
        {
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            // nVisitID goes to the DAO without a check; only the patient ID is required.
            return m_clsDAO.GetPatMaxOrderNo(strPatID, nVisitID, ref nOrderNo);
        }

        /// <summary>
        /// 病人医嘱条数（病人ID必填）
        /// </summary>
        public int GetPatOrderCount(string strPatID, int nVisitID, IHDOrderStatusList listStatus, IHDOrderRepeatIndicatorList listRepeat, ref int nCount)
        {
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            // The status and repeat-indicator lists are not checked and reach the DAO as given,
            // null included.
            return m_clsDAO.GetPatOrderCount(strPatID, nVisitID, listStatus, listRepeat, ref nCount);
        }

        /// <summary>
        /// 逐条插入医嘱，返回插入的总行数
        /// </summary>
        public int InsertOrder1(IHDOrderList list)
        {
            // Each item goes through InsertOrder, so every order gets the key check. The return is
            // the sum of the per-item results: three orders that each insert one row give 3, and
            // an empty list gives 0.
            m_clsValidate.CheckRequired(list, "clsListOrder");
            int nCount = 0;
            foreach (IHDOrder clsOrder in list)
            {
                nCount += InsertOrder(clsOrder);
            }
            return nCount;
        }

        /// <summary>
        /// 按主键改写医嘱（主键必填）
        /// </summary>
        public int UpdateOrderWithOut(IHDOrder clsOrder)
        {
            // CheckKey with true requires all four key fields before the DAO rewrites the row.
            CheckKey(clsOrder, true);
            return m_clsDAO.UpdateOrderWithOut(clsOrder);
        }

        /// <summary>
        /// 停医嘱（主键必填）
        /// </summary>
        public int UpdateStopOrder(IHDOrder clsOrder)
        {
            CheckKey(clsOrder, true);
            return m_clsDAO.UpdateStopOrder(clsOrder);
        }

        /// <summary>
        /// 医嘱执行情况（主键必填）
        /// </summary>
        public int UpdateOrderPerform(IHDOrder clsOrder)
        {
            CheckKey(clsOrder, true);
            return m_clsDAO.UpdateOrderPerform(clsOrder);
        }

        /// <summary>
        /// 打印标志 3（主键必填）
        /// </summary>
        public int UpdateOrderPrintFlag3(IHDOrderLabelInfo clsOrderLabelInfo)
        {
            // Checks the same four key fields as for an order, here read from the label record.
            m_clsValidate.CheckRequired(clsOrderLabelInfo, "clsOrderLabelInfo");
            m_clsValidate.CheckRequired(clsOrderLabelInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsOrderLabelInfo.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsOrderLabelInfo.nOrderNo, "nOrderNo");
            m_clsValidate.CheckRequired(clsOrderLabelInfo.nOrderSubNo, "nOrderSubNo");
            return m_clsDAO.UpdateOrderPrintFlag3(clsOrderLabelInfo);
        }

        /// <summary>
        /// 查医师医嘱
        /// </summary>
        public int SearchDoctorOrderList(IHDDocOrderQry clsDocOrderQry, ref IHDDocOrderList list)
        {
            m_clsValidate.CheckRequired(clsDocOrderQry, "clsDocOrderQry");
            // Both the query and the target list are required, because the DAO writes its results
            // into the list through ref; the three searches below follow the same pattern.
            m_clsValidate.CheckRequired(list, "clsListDocOrder");
            return m_clsDAO.SearchDoctorOrderList(clsDocOrderQry, ref list);
        }

        /// <summary>
        /// 查待执行医嘱
        /// </summary>
        public int SearchExecuteOrderList(IHDExecuteOrderQry clsExecuteOrderQry, ref IHDExecuteOrderList list)
        {
            m_clsValidate.CheckRequired(clsExecuteOrderQry, "clsExecuteOrderQry");
            m_clsValidate.CheckRequired(list, "clsListExecuteOrder");
            return m_clsDAO.SearchExecuteOrderList(clsExecuteOrderQry, ref list);
        }

        /// <summary>
        /// 查医嘱标签
        /// </summary>
        public int SearchOrderLabelList(IHDOrderLabelQry clsOrderLabelQry, ref IHDOrderLabelInfoList list)
        {
            m_clsValidate.CheckRequired(clsOrderLabelQry, "clsOrderLabelQry");
            m_clsValidate.CheckRequired(list, "listOrderLabelInfo");
            return m_clsDAO.SearchOrderLabelList(clsOrderLabelQry, ref list);
        }

        /// <summary>
        /// 查医嘱
        /// </summary>
        public int SearchOrderList(IHDOrderQry clsOrderQry, ref IHDOrderList list)
        {
            m_clsValidate.CheckRequired(clsOrderQry, "clsOrderQry");
            m_clsValidate.CheckRequired(list, "clsListOrder");
            return m_clsDAO.SearchOrderList(clsOrderQry, ref list);
        }
    }
}

/*
 * Validates requests against orders_costs before passing them to OrdersCostsDAO. Delete and search
 * need only the patient ID, because the DAO turns the other keys into conditions only when they
 * are present. Insert needs all five keys, because the DAO writes each one. InsertOrderCosts1 runs
 * the single insert for each list element and sums the results.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorOrderPrice
{
    /// <summary>
    /// ordersCostsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ordersCostsRules : RulesBase<OrdersCostsDAO, OrdersCostsValidate>
    {
        public ordersCostsRules(OrdersCostsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 删除医嘱计价项目（病人ID必填，其余给出的作条件）
        /// </summary>
        public int DeleteOrderCost(IHDOrderCost clsOrderCost)
        {
            // Requiring the patient ID means the DELETE always carries at least one key. With only
            // that ID set, it removes all of the patient's cost rows.
            m_clsValidate.CheckRequired(clsOrderCost, "clsOrderCost");
            m_clsValidate.CheckRequired(clsOrderCost.strPatientID, "strPatientID");
            return m_clsDAO.DeleteOrderCost(clsOrderCost);
        }

        /// <summary>
        /// 删除医嘱计价项目（病人ID必填，其余给出的作条件）
        /// </summary>
        public int DeleteOrderCosts(IHDOrderCost clsOrderCost)
        {
            // Alias that shares every check and result with DeleteOrderCost.
            return DeleteOrderCost(clsOrderCost);
        }

        /// <summary>
        /// 插入医嘱计价项目（病人ID、就诊次、医嘱号、子医嘱号、项目号必填）
        /// </summary>
        public int InsertOrderCosts(IHDOrderCost clsOrderCost)
        {
            m_clsValidate.CheckRequired(clsOrderCost, "clsOrderCost");
            m_clsValidate.CheckRequired(clsOrderCost.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsOrderCost.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsOrderCost.nOrderNo, "nOrderNo");
            m_clsValidate.CheckRequired(clsOrderCost.nOrderSubNo, "nOrderSubNo");
            m_clsValidate.CheckRequired(clsOrderCost.nItemNo, "nItemNo");
            return m_clsDAO.InsertOrderCosts(clsOrderCost);
        }

        /// <summary>
        /// 逐条插入医嘱计价项目，返回插入的总行数
        /// </summary>
        public int InsertOrderCosts1(IHDOrderCostList list)
        {
            // Each element goes through InsertOrderCosts with its full checks. Nothing in this
            // loop undoes earlier inserts when a later element is rejected. Three elements each
            // returning 1 give a total of 3.
            m_clsValidate.CheckRequired(list, "clsListOrderCost");
            int nCount = 0;
            foreach (IHDOrderCost clsOrderCost in list)
            {
                nCount += InsertOrderCosts(clsOrderCost);
            }
            return nCount;
        }

        /// <summary>
        /// 查医嘱计价项目（病人ID必填）
        /// </summary>
        public int SearchOrderCostList(IHDOrderCostQry clsOrderCostQry, ref IHDOrderCostList list)
        {
            m_clsValidate.CheckRequired(clsOrderCostQry, "clsOrderCostQry");
            m_clsValidate.CheckRequired(clsOrderCostQry.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(list, "clsListOrderCost");
            return m_clsDAO.SearchOrderCostList(clsOrderCostQry, ref list);
        }
    }
}

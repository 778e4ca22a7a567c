using TALLEREN.DataModel;

namespace DataDeal.IHDDoctorOrderPrice
{
    public partial class ordersCostsRules
    {
        /// <summary>
        /// 删除医嘱计价项目（病人ID必填，其余给出的作条件）
        /// </summary>
        public int DeleteOrderCost(IHDOrderCost c)
        {
            m_clsValidate.CheckRequired(c, "clsOrderCost");
            m_clsValidate.CheckRequired(c.strPatientID, "strPatientID");
            return m_clsDAO.DeleteOrderCost(c);
        }

        /// <summary>
        /// 删除医嘱计价项目（病人ID必填，其余给出的作条件）
        /// </summary>
        public int DeleteOrderCosts(IHDOrderCost c)
        {
            return DeleteOrderCost(c);
        }

        /// <summary>
        /// 插入医嘱计价项目（病人ID、就诊次、医嘱号、子医嘱号、项目号必填）
        /// </summary>
        public int InsertOrderCosts(IHDOrderCost c)
        {
            m_clsValidate.CheckRequired(c, "clsOrderCost");
            m_clsValidate.CheckRequired(c.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(c.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(c.nOrderNo, "nOrderNo");
            m_clsValidate.CheckRequired(c.nOrderSubNo, "nOrderSubNo");
            m_clsValidate.CheckRequired(c.nItemNo, "nItemNo");
            return m_clsDAO.InsertOrderCosts(c);
        }

        /// <summary>
        /// 逐条插入医嘱计价项目，返回插入的总行数
        /// </summary>
        public int InsertOrderCosts1(IHDOrderCostList list)
        {
            m_clsValidate.CheckRequired(list, "clsListOrderCost");
            int n = 0;
            foreach (IHDOrderCost c in list) n += InsertOrderCosts(c);
            return n;
        }

        /// <summary>
        /// 查医嘱计价项目（病人ID必填）
        /// </summary>
        public int SearchOrderCostList(IHDOrderCostQry q, ref IHDOrderCostList list)
        {
            m_clsValidate.CheckRequired(q, "clsOrderCostQry");
            m_clsValidate.CheckRequired(q.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(list, "clsListOrderCost");
            return m_clsDAO.SearchOrderCostList(q, ref list);
        }
    }
}

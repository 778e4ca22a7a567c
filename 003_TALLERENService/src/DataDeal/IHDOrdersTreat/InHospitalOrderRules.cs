/*
 * Checks that the query and target list are given, then passes both unchanged to the DAO search
 * and returns its result.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InHospitalOrderRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class InHospitalOrderRules : RulesBase<InHospitalOrderDAO, InHospitalOrderValidate>
    {
        public InHospitalOrderRules(InHospitalOrderDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病区在院病人的医嘱
        /// </summary>
        public int SearchInHospitalOrderList(IHDInHospitalOrderQry clsInHospitalOrderQry, ref IHDInHospitalOrderList list)
        {
            m_clsValidate.CheckRequired(clsInHospitalOrderQry, "clsInHospitalOrderQry");
            // The name given to this check is clsListInHospitalOrder, not the parameter name list.
            m_clsValidate.CheckRequired(list, "clsListInHospitalOrder");
            return m_clsDAO.SearchInHospitalOrderList(clsInHospitalOrderQry, ref list);
        }
    }
}

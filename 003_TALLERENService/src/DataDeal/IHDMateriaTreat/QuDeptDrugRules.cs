/*
 * Requires the query, its department list and the result list, then calls QuDeptDrugDAO, which
 * expands strDepts into the SQL IN list through SetParameterList.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// QuDeptDrugRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class QuDeptDrugRules : RulesBase<QuDeptDrugDAO, QuDeptDrugValidate>
    {
        public QuDeptDrugRules(QuDeptDrugDAO clsDAO) : base(clsDAO) { }

        public QuDeptDrugRules(ISession session) : this(new QuDeptDrugDAO(session)) { }

        /// <summary>
        /// 科室药品比例，科室列表必填
        /// </summary>
        public int SearchDeptDrugProportion(IHDDeptDrugProportionQry clsQry, ref IHDDeptDrugProportionList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDeptDrugProportionQry");
            // The departments are checked because the DAO's WHERE clause always uses them; the
            // date bounds are passed on without checks.
            m_clsValidate.CheckRequired(clsQry.strDepts, "clsDeptDrugProportionQry.strDepts");
            m_clsValidate.CheckRequired(clsList, "clsListDeptDrugProportion");
            return m_clsDAO.SearchDeptDrugProportion(clsQry, ref clsList);
        }
    }
}

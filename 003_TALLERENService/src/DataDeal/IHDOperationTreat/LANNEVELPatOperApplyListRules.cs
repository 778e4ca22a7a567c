/*
 * Gives the patient list query a rules layer: the target list is checked through the validator,
 * and the department and ward codes go to the DAO unchecked, because a null code there means no
 * filter.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperApplyListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LANNEVELPatOperApplyListRules : RulesBase<LANNEVELPatOperApplyListDAO, LANNEVELPatOperApplyListValidate>
    {
        /// <summary>
        /// A caller can pass in its own DAO; the session constructor below builds one and chains
        /// here.
        /// </summary>
        public LANNEVELPatOperApplyListRules(LANNEVELPatOperApplyListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public LANNEVELPatOperApplyListRules(ISession session) : this(new LANNEVELPatOperApplyListDAO(session)) { }

        /// <summary>
        /// 需要进行手术申请的病人（科室、病区为空的不作条件），返回查到的行数
        /// </summary>
        public int GetOperApplyPatList(string strDeptCode, string strWardCode, ref IHDPatOperApplyList clsList)
        {
            // Only the list is checked before the query runs.
            m_clsValidate.CheckRequired(clsList, "clsListPatOperApply");
            return m_clsDAO.GetOperApplyPatList(strDeptCode, strWardCode, ref clsList);
        }
    }
}

/*
 * Checks that the target list is supplied and passes the normal/infection choice straight to
 * IHDFZOperationApplyListDAO, returning its row count. It can be built from a DAO or directly from
 * an NHibernate session.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// IHDFZOperationApplyListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDFZOperationApplyListRules : RulesBase<IHDFZOperationApplyListDAO, IHDFZOperationApplyListValidate>
    {
        public IHDFZOperationApplyListRules(IHDFZOperationApplyListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public IHDFZOperationApplyListRules(ISession session) : this(new IHDFZOperationApplyListDAO(session)) { }

        /// <summary>
        /// 普通（bIsNormal 为真）或注明感染情况的手术申请，返回查到的行数
        /// </summary>
        public int GetOperationApply(bool bIsNormal, ref IHDFZOperationApplyList clsList)
        {
            // bIsNormal is not checked, since a bool has no missing value.
            m_clsValidate.CheckRequired(clsList, "clsListFZOperationApply");
            return m_clsDAO.GetOperationApply(bIsNormal, ref clsList);
        }
    }
}

using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class LANNEVELPatOperApplyListRules
    {
        /// <summary>
        /// 在会话上建规则（带默认校验）
        /// </summary>
        public LANNEVELPatOperApplyListRules(ISession session) : this(new LANNEVELPatOperApplyListDAO(session)) { }

        /// <summary>
        /// 需要进行手术申请的病人（科室、病区为空的不作条件），返回查到的行数
        /// </summary>
        public int GetOperApplyPatList(string strDeptCode, string strWardCode, ref IHDPatOperApplyList clsList)
        {
            m_clsValidate.CheckRequired(clsList, "clsListPatOperApply");
            return m_clsDAO.GetOperApplyPatList(strDeptCode, strWardCode, ref clsList);
        }
    }
}

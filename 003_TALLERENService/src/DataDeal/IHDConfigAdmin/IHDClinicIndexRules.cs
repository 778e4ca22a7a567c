using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicIndexRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDClinicIndexRules : RulesBase<IHDClinicIndexDAO, IHDClinicIndexValidate>
    {
        public IHDClinicIndexRules(IHDClinicIndexDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 科室的门诊号，科室必填
        /// </summary>
        public int GetClinicIndexInfo(string strDeptCode, ref IHDClinicIndexList clsListClinicIndexInfo)
        {
            // Both checks run before the query, so a missing department or list fails without
            // reaching the database.
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsListClinicIndexInfo, "clsListClinicIndexInfo");
            return m_clsDAO.GetClinicIndexInfo(strDeptCode, ref clsListClinicIndexInfo);
        }
    }
}

/*
 * Checks the required arguments of the user lookups, then passes them unchanged to the UsersDAO
 * given at construction.
 */
using System.Collections.Generic;

namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// UsersRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class UsersRules : RulesBase<UsersDAO, UsersValidate>
    {
        public UsersRules(UsersDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 数据库用户所属科室，用户必填
        /// </summary>
        public int GetUserDept(string strDBUser, ref string strDeptCode)
        {
            // A null or zero-length user name throws CIHDDBInvalidParamExp named "strDBUser"
            // before any SQL runs.
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            return m_clsDAO.GetUserDept(strDBUser, ref strDeptCode);
        }

        /// <summary>
        /// 科室下的用户，科室必填
        /// </summary>
        public int GetUserByDept(string strDeptCode, ref List<string> ListstrName)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            // The DAO hands this list to Fill to receive the names, so a null list is rejected
            // here instead.
            m_clsValidate.CheckRequired(ListstrName, "ListstrName");
            return m_clsDAO.GetUserByDept(strDeptCode, ref ListstrName);
        }
    }
}

/*
 * Guards the staff group calls: each method runs CheckRequired on its inputs through
 * m_clsValidate, then calls the matching m_clsDAO method and returns its count unchanged. The user
 * and the group class are checked in all three methods.
 */
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDGroupDeptRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDGroupDeptRules : RulesBase<IHDGroupDeptDAO, IHDGroupDeptValidate>
    {
        public IHDGroupDeptRules(IHDGroupDeptDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 用户的科室与组，用户名和组类必填
        /// </summary>
        public int GetUserGroupDeptInfo(string strUserName, string strGroupClass, ref IHDGroupDeptInfo clsGroupDeptInfo)
        {
            m_clsValidate.CheckRequired(strUserName, "strUserName");
            m_clsValidate.CheckRequired(strGroupClass, "strGroupClass");
            // clsGroupDeptInfo is not checked, since the DAO builds a fresh object when the user
            // is found.
            return m_clsDAO.GetUserGroupDeptInfo(strUserName, strGroupClass, ref clsGroupDeptInfo);
        }

        /// <summary>
        /// 用户的组科室，用户名和组类必填
        /// </summary>
        public int GetDeptInfoList(string strUserName, string strGroupClass, ref IHDGroupDeptInfoList clsListGroupDeptInfo)
        {
            m_clsValidate.CheckRequired(strUserName, "strUserName");
            m_clsValidate.CheckRequired(strGroupClass, "strGroupClass");
            // The list is checked because the DAO calls Clear on it before filling it.
            m_clsValidate.CheckRequired(clsListGroupDeptInfo, "clsListGroupDeptInfo");
            return m_clsDAO.GetDeptInfoList(strUserName, strGroupClass, ref clsListGroupDeptInfo);
        }

        /// <summary>
        /// 保存用户的组科室，用户、组类和科室列表必填
        /// </summary>
        public int SaveStaffGroupList(string strDBUser, string strGroupClass, List<string> lstGroupDeptCode)
        {
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            m_clsValidate.CheckRequired(strGroupClass, "strGroupClass");
            // The list is checked because the DAO walks it to insert one row per code.
            m_clsValidate.CheckRequired(lstGroupDeptCode, "lstGroupDeptCode");
            return m_clsDAO.SaveStaffGroupList(strDBUser, strGroupClass, lstGroupDeptCode);
        }
    }
}

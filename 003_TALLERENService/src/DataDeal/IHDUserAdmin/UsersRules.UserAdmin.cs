using System.Collections.Generic;

namespace DataDeal.IHDUserAdmin
{
    public partial class UsersRules
    {
        /// <summary>
        /// 科室下的用户，科室必填
        /// </summary>
        public int GetUserByDept(string strDeptCode, ref List<string> ListstrName)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(ListstrName, "ListstrName");
            return m_clsDAO.GetUserByDept(strDeptCode, ref ListstrName);
        }
    }
}

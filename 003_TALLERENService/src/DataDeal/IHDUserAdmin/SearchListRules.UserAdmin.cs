using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    public partial class SearchListRules
    {
        /// <summary>
        /// 用户对程序的授权级别，用户ID和程序名必填
        /// </summary>
        public int IsUserGrantByApp(string strUserID, string strAppName, ref IHDEnumAppGranted eAppGranted)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            m_clsValidate.CheckRequired(strAppName, "strAppName");
            return m_clsDAO.IsUserGrantByApp(strUserID, strAppName, ref eAppGranted);
        }

        /// <summary>
        /// 用户信息，用户ID必填
        /// </summary>
        public int GetUserInfo(string strUserID, ref IHDUserInfo clsUserInfo)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            m_clsValidate.CheckRequired(clsUserInfo, "clsUserInfo");
            return m_clsDAO.GetUserInfo(strUserID, ref clsUserInfo);
        }

        /// <summary>
        /// 用户的主角色，用户ID必填
        /// </summary>
        public int GetPrimaryRole(string strUserID, ref IHDRoleOfUserInfo clsRoleOfUserInfo)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            return m_clsDAO.GetPrimaryRole(strUserID, ref clsRoleOfUserInfo);
        }

        /// <summary>
        /// 用户的全部角色，用户ID必填
        /// </summary>
        public int GetRolesOfUser(string strUserID, ref IHDRoleOfUserInfoList clsListRoleOfUser)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            m_clsValidate.CheckRequired(clsListRoleOfUser, "clsListRoleOfUser");
            return m_clsDAO.GetRolesOfUser(strUserID, ref clsListRoleOfUser);
        }

        /// <summary>
        /// 用户被特别授权的程序，用户ID必填
        /// </summary>
        public int GetUserAppGrants(string strUserID, ref IHDGrantsList clsListGrants)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            m_clsValidate.CheckRequired(clsListGrants, "clsListGrants");
            return m_clsDAO.GetUserAppGrants(strUserID, ref clsListGrants);
        }

        /// <summary>
        /// 用户的全部权限，用户ID必填
        /// </summary>
        public int GetAllRightOfUser(string strUserID, ref IHDRightOfUserInfoList clsListRight)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            m_clsValidate.CheckRequired(clsListRight, "clsListRight");
            return m_clsDAO.GetAllRightOfUser(strUserID, ref clsListRight);
        }

        /// <summary>
        /// 用户是否有该权限，用户ID必填
        /// </summary>
        public int GetRightOfUser(string strUserID, IHDEnumRightItem eRightID, ref bool bEnabled)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            return m_clsDAO.GetRightOfUser(strUserID, eRightID, ref bEnabled);
        }
    }
}

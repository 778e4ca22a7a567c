using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    public partial class SearchListRules
    {
        /// <summary>
        /// 按数据库帐户取用户ID、姓名与主角色（科室），帐户必填；返回找到的用户数
        /// </summary>
        public int GetUserInfoByDBUser(string strDBUser, ref IHDUserInfo clsUserInfo)
        {
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            m_clsValidate.CheckRequired(clsUserInfo, "clsUserInfo");
            return m_clsDAO.GetUserInfoByDBUser(strDBUser, ref clsUserInfo);
        }
    }
}

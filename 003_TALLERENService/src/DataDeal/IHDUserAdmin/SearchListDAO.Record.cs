using System.Collections;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    public partial class SearchListDAO
    {
        /// <summary>
        /// 数据库帐户对应的用户ID、姓名，及其主角色
        /// </summary>
        public int GetUserInfoByDBUser(string strDBUser, ref IHDUserInfo clsUserInfo)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT user_id, user_name FROM users WHERE db_user = :db_user ORDER BY user_id").SetParam("db_user", strDBUser));
            if (listRow.Count > 0)
            {
                clsUserInfo.strUserID = ReadString(listRow[0], "user_id");
                clsUserInfo.strUserName = ReadString(listRow[0], "user_name");
                IHDRoleOfUserInfo clsRole = clsUserInfo.clsRoleOfUserInfo;
                GetPrimaryRole(clsUserInfo.strUserID, ref clsRole);
                clsUserInfo.clsRoleOfUserInfo = clsRole;
            }
            return listRow.Count;
        }
    }
}

using System.Collections;

namespace DataDeal.IHDUserAdmin
{
    public partial class UsersDAO
    {
        /// <summary>
        /// 数据库用户所属科室
        /// </summary>
        public int GetUserDept(string strDBUser, ref string strDeptCode)
        {
            IList list = Sql("SELECT dept_code FROM users WHERE db_user = :db_user").SetParam("db_user", strDBUser).List();
            if (list.Count > 0)
            {
                strDeptCode = (string)list[0];
            }
            return list.Count;
        }
    }
}

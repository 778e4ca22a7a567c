using System.Collections.Generic;

namespace DataDeal.IHDUserAdmin
{
    public partial class UsersDAO
    {
        /// <summary>
        /// 科室下全部用户的姓名
        /// </summary>
        public int GetUserByDept(string strDeptCode, ref List<string> ListstrName)
        {
            return Fill(ListstrName, Sql("SELECT user_name FROM users WHERE dept_code = :dept_code ORDER BY user_id").SetParam("dept_code", strDeptCode), clsRow => ReadString(clsRow, "user_name"));
        }
    }
}

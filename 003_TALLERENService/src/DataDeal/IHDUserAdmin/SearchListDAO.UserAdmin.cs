using System.Collections;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    public partial class SearchListDAO
    {
        private const string ROLE_SELECT = "SELECT r.role_id, r.role_name, r.role_class_id, r.class_name, r.grade, r.priority, ur.dept_code, d.dept_name"
            + " FROM user_vs_role ur JOIN roles r ON r.role_id = ur.role_id LEFT JOIN dept_dict d ON d.dept_code = ur.dept_code WHERE ur.user_id = :user_id";

        /// <summary>
        /// 用户对程序的授权级别；没有授权记录时为 NULL
        /// </summary>
        public int IsUserGrantByApp(string strUserID, string strAppName, ref IHDEnumAppGranted eAppGranted)
        {
            List<IHDEnumAppGranted?> list = new List<IHDEnumAppGranted?>();
            int nCount = Fill(list, Sql("SELECT grants FROM user_app_grants WHERE user_id = :user_id AND app_name = :app_name")
                .P("user_id", strUserID).P("app_name", strAppName), r => E<IHDEnumAppGranted>(r, "grants"));
            eAppGranted = nCount > 0 && list[0] != null ? list[0].Value : IHDEnumAppGranted.NULL;
            return nCount;
        }

        /// <summary>
        /// 用户ID和姓名
        /// </summary>
        public int GetUserInfo(string strUserID, ref IHDUserInfo clsUserInfo)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT user_id, user_name FROM users WHERE user_id = :user_id").P("user_id", strUserID));
            if (listRow.Count > 0)
            {
                clsUserInfo.strUserID = S(listRow[0], "user_id");
                clsUserInfo.strUserName = S(listRow[0], "user_name");
            }
            return listRow.Count;
        }

        /// <summary>
        /// 用户的主角色
        /// </summary>
        public int GetPrimaryRole(string strUserID, ref IHDRoleOfUserInfo clsRoleOfUserInfo)
        {
            IList<IDictionary> listRow = Select(Sql(ROLE_SELECT + " AND ur.primary_role ORDER BY r.priority, r.role_id LIMIT 1").P("user_id", strUserID));
            if (listRow.Count > 0)
            {
                clsRoleOfUserInfo = ReadRole(listRow[0]);
            }
            return listRow.Count;
        }

        /// <summary>
        /// 用户的全部角色，按优先级
        /// </summary>
        public int GetRolesOfUser(string strUserID, ref IHDRoleOfUserInfoList clsListRoleOfUser)
        {
            return Fill(clsListRoleOfUser, Sql(ROLE_SELECT + " ORDER BY r.priority, r.role_id").P("user_id", strUserID), ReadRole);
        }

        /// <summary>
        /// 用户被特别授权的程序
        /// </summary>
        public int GetUserAppGrants(string strUserID, ref IHDGrantsList clsListGrants)
        {
            return Fill(clsListGrants, Sql("SELECT app_name, grants FROM user_app_grants WHERE user_id = :user_id ORDER BY app_name").P("user_id", strUserID), r =>
            {
                IHDGrants cls = new IHDGrants();
                cls.strAppName = S(r, "app_name");
                cls.eGrants = E<IHDEnumAppGranted>(r, "grants");
                return cls;
            });
        }

        /// <summary>
        /// 用户各角色权限的并集：一项权限在任一角色启用即为启用
        /// </summary>
        public int GetAllRightOfUser(string strUserID, ref IHDRightOfUserInfoList clsListRight)
        {
            return Fill(clsListRight, Sql("SELECT MIN(rr.class_id) AS class_id, rr.right_id, bool_or(COALESCE(rr.enabled, false)) AS enabled FROM role_vs_right rr"
                + " JOIN user_vs_role ur ON ur.role_id = rr.role_id WHERE ur.user_id = :user_id GROUP BY rr.right_id ORDER BY rr.right_id").P("user_id", strUserID), r =>
            {
                IHDRightOfUserInfo cls = new IHDRightOfUserInfo();
                cls.eClassID = E<IHDEnumRightClass>(r, "class_id");
                cls.eRightID = E<IHDEnumRightItem>(r, "right_id");
                cls.bEnabled = (bool)V(r, "enabled");
                return cls;
            });
        }

        /// <summary>
        /// 用户是否有该权限（任一角色启用）；没有记录时为未授权
        /// </summary>
        public int GetRightOfUser(string strUserID, IHDEnumRightItem eRightID, ref bool bEnabled)
        {
            List<bool> list = new List<bool>();
            int nCount = Fill(list, Sql("SELECT COALESCE(rr.enabled, false) AS enabled FROM role_vs_right rr JOIN user_vs_role ur ON ur.role_id = rr.role_id"
                + " WHERE ur.user_id = :user_id AND rr.right_id = :right_id").P("user_id", strUserID).P("right_id", eRightID), r => (bool)V(r, "enabled"));
            bEnabled = list.Contains(true);
            return nCount;
        }

        private static IHDRoleOfUserInfo ReadRole(IDictionary r)
        {
            IHDRoleOfUserInfo cls = new IHDRoleOfUserInfo();
            cls.nRoleID = N(r, "role_id");
            cls.strRoleName = S(r, "role_name");
            cls.eRoleClassID = E<IHDEnumRoleClass>(r, "role_class_id");
            cls.strClassName = S(r, "class_name");
            cls.nGrade = N(r, "grade");
            cls.nPriority = N(r, "priority");
            cls.strDeptCode = S(r, "dept_code");
            cls.strDeptName = S(r, "dept_name");
            return cls;
        }
    }
}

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
                .SetParam("user_id", strUserID).SetParam("app_name", strAppName), clsRow => ReadEnum<IHDEnumAppGranted>(clsRow, "grants"));
            eAppGranted = nCount > 0 && list[0] != null ? list[0].Value : IHDEnumAppGranted.NULL;
            return nCount;
        }

        /// <summary>
        /// 用户ID和姓名
        /// </summary>
        public int GetUserInfo(string strUserID, ref IHDUserInfo clsUserInfo)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT user_id, user_name FROM users WHERE user_id = :user_id").SetParam("user_id", strUserID));
            if (listRow.Count > 0)
            {
                clsUserInfo.strUserID = ReadString(listRow[0], "user_id");
                clsUserInfo.strUserName = ReadString(listRow[0], "user_name");
            }
            return listRow.Count;
        }

        /// <summary>
        /// 用户的主角色
        /// </summary>
        public int GetPrimaryRole(string strUserID, ref IHDRoleOfUserInfo clsRoleOfUserInfo)
        {
            IList<IDictionary> listRow = Select(Sql(ROLE_SELECT + " AND ur.primary_role ORDER BY r.priority, r.role_id LIMIT 1").SetParam("user_id", strUserID));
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
            return Fill(clsListRoleOfUser, Sql(ROLE_SELECT + " ORDER BY r.priority, r.role_id").SetParam("user_id", strUserID), ReadRole);
        }

        /// <summary>
        /// 用户被特别授权的程序
        /// </summary>
        public int GetUserAppGrants(string strUserID, ref IHDGrantsList clsListGrants)
        {
            return Fill(clsListGrants, Sql("SELECT app_name, grants FROM user_app_grants WHERE user_id = :user_id ORDER BY app_name").SetParam("user_id", strUserID), clsRow =>
            {
                IHDGrants cls = new IHDGrants();
                cls.strAppName = ReadString(clsRow, "app_name");
                cls.eGrants = ReadEnum<IHDEnumAppGranted>(clsRow, "grants");
                return cls;
            });
        }

        /// <summary>
        /// 用户各角色权限的并集：一项权限在任一角色启用即为启用
        /// </summary>
        public int GetAllRightOfUser(string strUserID, ref IHDRightOfUserInfoList clsListRight)
        {
            return Fill(clsListRight, Sql("SELECT MIN(rr.class_id) AS class_id, rr.right_id, bool_or(COALESCE(rr.enabled, false)) AS enabled FROM role_vs_right rr"
                + " JOIN user_vs_role ur ON ur.role_id = rr.role_id WHERE ur.user_id = :user_id GROUP BY rr.right_id ORDER BY rr.right_id").SetParam("user_id", strUserID), clsRow =>
            {
                IHDRightOfUserInfo cls = new IHDRightOfUserInfo();
                cls.eClassID = ReadEnum<IHDEnumRightClass>(clsRow, "class_id");
                cls.eRightID = ReadEnum<IHDEnumRightItem>(clsRow, "right_id");
                cls.bEnabled = (bool)ReadValue(clsRow, "enabled");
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
                + " WHERE ur.user_id = :user_id AND rr.right_id = :right_id").SetParam("user_id", strUserID).SetParam("right_id", eRightID), clsRow => (bool)ReadValue(clsRow, "enabled"));
            bEnabled = list.Contains(true);
            return nCount;
        }

        private static IHDRoleOfUserInfo ReadRole(IDictionary clsRow)
        {
            IHDRoleOfUserInfo cls = new IHDRoleOfUserInfo();
            cls.nRoleID = ReadInt(clsRow, "role_id");
            cls.strRoleName = ReadString(clsRow, "role_name");
            cls.eRoleClassID = ReadEnum<IHDEnumRoleClass>(clsRow, "role_class_id");
            cls.strClassName = ReadString(clsRow, "class_name");
            cls.nGrade = ReadInt(clsRow, "grade");
            cls.nPriority = ReadInt(clsRow, "priority");
            cls.strDeptCode = ReadString(clsRow, "dept_code");
            cls.strDeptName = ReadString(clsRow, "dept_name");
            return cls;
        }
    }
}

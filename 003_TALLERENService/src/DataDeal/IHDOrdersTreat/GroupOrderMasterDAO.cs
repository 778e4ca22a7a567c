/*
 * Holds the SQL for order packages: master rows in group_order_master, their items in
 * group_order_items and user selections in user_group_order. GroupOrderMasterRules writes
 * department packages with db_user null and personal ones with dept_code null. GetGroupOrderID
 * filters on whichever owner column the caller's arguments select. New IDs come from a database
 * sequence. The list methods fill a caller-supplied list through Fill, mapping each row with a
 * lambda.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// GroupOrderMasterDAO：数据访问
    /// </summary>
    public class GroupOrderMasterDAO : DAOBase
    {
        public GroupOrderMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// 用户选用一个套餐
        /// </summary>
        public int AddUserGroupOrder(string strDBUser, string strGroupOrderID)
        {
            // Links a user to a package by inserting one (db_user, group_order_id) row; the
            // package's master row is not read here.
            return Execute(Sql("INSERT INTO user_group_order (db_user, group_order_id) VALUES (:db_user, :group_order_id)")
                .SetParam("db_user", strDBUser).SetParam("group_order_id", strGroupOrderID));
        }

        /// <summary>
        /// 用户不再选用一个套餐
        /// </summary>
        public int DeleteUserGroupOrder(string strDBUser, string strGroupOrderID)
        {
            // Removes only this user's link to the package; the master row and its items stay.
            return Execute(Sql("DELETE FROM user_group_order WHERE db_user = :db_user AND group_order_id = :group_order_id")
                .SetParam("db_user", strDBUser).SetParam("group_order_id", strGroupOrderID));
        }

        /// <summary>
        /// 删除套餐主记录
        /// </summary>
        public int DeleteGroupOrder(string strGroupOrderID)
        {
            // Deletes only the master row; rows in group_order_items and user_group_order are not
            // touched by this statement.
            return Execute(Sql("DELETE FROM group_order_master WHERE group_order_id = :group_order_id").SetParam("group_order_id", strGroupOrderID));
        }

        /// <summary>
        /// 新的套餐ID（序列 group_order_id_seq）
        /// </summary>
        public int FetchNewGroupOrderID(ref string strGroupOrderID)
        {
            // The next value of group_order_id_seq is turned into a string for the new ID; the
            // method returns the constant 1 rather than a row count.
            strGroupOrderID = NextVal("group_order_id_seq").ToString();
            return 1;
        }

        /// <summary>
        /// 按科室与名称（个人套餐按用户与名称）查套餐ID
        /// </summary>
        public int GetGroupOrderID(string strDeptCode, string strDBUser, string strTitle, ref string strGroupOrderID)
        {
            // With strDBUser null the filter is dept_code and :owner gets strDeptCode; otherwise
            // it is db_user and :owner gets strDBUser. For example, strDBUser null, strDeptCode
            // "D1" and strTitle "T" give WHERE title = :title AND dept_code = :owner with owner
            // "D1".
            IList list = Sql("SELECT group_order_id FROM group_order_master WHERE title = :title"
                + (strDBUser == null ? " AND dept_code = :owner" : " AND db_user = :owner") + " ORDER BY group_order_id")
                .SetParam("title", strTitle).SetParam("owner", strDBUser ?? strDeptCode).List();
            // On several matches the first in group_order_id order is returned and the return
            // value is the match count; on no match strGroupOrderID keeps its incoming value and 0
            // is returned.
            if (list.Count > 0)
            {
                strGroupOrderID = (string)list[0];
            }
            return list.Count;
        }

        /// <summary>
        /// 套餐的项目
        /// </summary>
        public int GetGroupOrderItemList(string strGroupOrderID, ref IHDGroupOrderItemList list)
        {
            // Rows are ordered by item_no then item_sub_no and mapped with
            // GroupOrderItemsDAO.ReadGroupOrderItem, so both DAOs read items the same way.
            return Fill(list, Sql("SELECT * FROM group_order_items WHERE group_order_id = :group_order_id ORDER BY item_no, item_sub_no")
                .SetParam("group_order_id", strGroupOrderID), clsRow => GroupOrderItemsDAO.ReadGroupOrderItem(clsRow));
        }

        /// <summary>
        /// 科室的套餐
        /// </summary>
        public int GetGroupOrderList(string strDeptCode, ref IHDGroupOrderList list)
        {
            // Only group_order_id, title and dept_code are mapped; db_user is not read into
            // IHDGroupOrder.
            return Fill(list, Sql("SELECT * FROM group_order_master WHERE dept_code = :dept_code ORDER BY group_order_id").SetParam("dept_code", strDeptCode),
                clsRow => new IHDGroupOrder { strGroupOrderID = ReadString(clsRow, "group_order_id"), strTitle = ReadString(clsRow, "title"), strDeptCode = ReadString(clsRow, "dept_code") });
        }

        /// <summary>
        /// 用户选用的套餐
        /// </summary>
        public int GetUserGroupOrderList(string strDBUser, ref IHDGroupOrderList list)
        {
            // The inner join returns only master columns, so a link row whose package has no
            // master row yields nothing.
            return Fill(list, Sql("SELECT m.* FROM user_group_order u JOIN group_order_master m ON m.group_order_id = u.group_order_id"
                + " WHERE u.db_user = :db_user ORDER BY m.group_order_id").SetParam("db_user", strDBUser),
                clsRow => new IHDGroupOrder { strGroupOrderID = ReadString(clsRow, "group_order_id"), strTitle = ReadString(clsRow, "title"), strDeptCode = ReadString(clsRow, "dept_code") });
        }

        /// <summary>
        /// 用户的个人套餐
        /// </summary>
        public int GetUserOrderList(string strDBUser, ref IHDUserOrderList list)
        {
            // Personal packages are the master rows whose db_user equals the user; dept_code is
            // not read.
            return Fill(list, Sql("SELECT * FROM group_order_master WHERE db_user = :db_user ORDER BY group_order_id").SetParam("db_user", strDBUser),
                clsRow => new IHDUserOrder { strGroupOrderID = ReadString(clsRow, "group_order_id"), strTitle = ReadString(clsRow, "title"), strDBUser = ReadString(clsRow, "db_user") });
        }

        /// <summary>
        /// 插入套餐主记录（科室套餐或个人套餐）
        /// </summary>
        public int InsertGroupOrderMaster(string strGroupOrderID, string strTitle, string strDeptCode, string strDBUser)
        {
            // The Rules layer passes null for one of dept_code or db_user; this method binds
            // whatever it is given.
            return Execute(Sql("INSERT INTO group_order_master (group_order_id, title, dept_code, db_user) VALUES (:group_order_id, :title, :dept_code, :db_user)")
                .SetParam("group_order_id", strGroupOrderID).SetParam("title", strTitle).SetParam("dept_code", strDeptCode).SetParam("db_user", strDBUser));
        }

        /// <summary>
        /// 改套餐名称
        /// </summary>
        public int UpdateGroupOrderTitle(string strGroupOrderID, string strTitle)
        {
            // Serves both department and personal packages, since both live in group_order_master.
            return Execute(Sql("UPDATE group_order_master SET title = :title WHERE group_order_id = :group_order_id")
                .SetParam("title", strTitle).SetParam("group_order_id", strGroupOrderID));
        }
    }
}

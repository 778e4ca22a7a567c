/*
 * Validates arguments for order-package operations and forwards them to GroupOrderMasterDAO,
 * returning its result. Department and personal packages share the master table. Save writes a
 * department package with db_user null, InsertUserOrderMaster writes a personal one with dept_code
 * null, and the two ID lookups pass null for the other owner so the DAO filters on the matching
 * column. Several personal-package methods are aliases of the department ones. Item inserts go
 * through GroupOrderItemsRules on the same session.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// GroupOrderMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class GroupOrderMasterRules : RulesBase<GroupOrderMasterDAO, GroupOrderMasterValidate>, IGroupOrderMasterRules
    {
        public GroupOrderMasterRules(GroupOrderMasterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 用户选用套餐（用户、套餐ID必填）
        /// </summary>
        public int AddUserGroupOrder(string strDBUser, string strGroupOrderID)
        {
            // Both parts of the link are required; nothing checks that the package exists before
            // linking.
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            m_clsValidate.CheckRequired(strGroupOrderID, "strGroupOrderID");
            return m_clsDAO.AddUserGroupOrder(strDBUser, strGroupOrderID);
        }

        /// <summary>
        /// 用户不再选用套餐（用户、套餐ID必填）
        /// </summary>
        public int DeleteUserGroupOrder(string strDBUser, string strGroupOrderID)
        {
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            m_clsValidate.CheckRequired(strGroupOrderID, "strGroupOrderID");
            return m_clsDAO.DeleteUserGroupOrder(strDBUser, strGroupOrderID);
        }

        /// <summary>
        /// 删除套餐主记录（套餐ID必填）
        /// </summary>
        public int DeleteGroupOrder(string strGroupOrderID)
        {
            // Only the master row is removed; items in group_order_items are not removed by this
            // call.
            m_clsValidate.CheckRequired(strGroupOrderID, "strGroupOrderID");
            return m_clsDAO.DeleteGroupOrder(strGroupOrderID);
        }

        /// <summary>
        /// 删除个人套餐主记录（套餐ID必填）
        /// </summary>
        public int DeleteUserOrderMaster(string strGroupOrderID)
        {
            // Personal and department packages share group_order_master, so deleting either kind
            // is the same call with the same ID check.
            return DeleteGroupOrder(strGroupOrderID);
        }

        /// <summary>
        /// 新的套餐ID
        /// </summary>
        public int FetchNewGroupOrderID(ref string strGroupOrderID)
        {
            // There is no input to check; the ID comes from the database sequence through the ref
            // parameter.
            return m_clsDAO.FetchNewGroupOrderID(ref strGroupOrderID);
        }

        /// <summary>
        /// 科室套餐ID（科室、名称必填）
        /// </summary>
        public int GetGroupOrderID(string strDeptCode, string strTitle, ref string strGroupOrderID)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(strTitle, "strTitle");
            // A null user makes the DAO filter on dept_code, so the title is looked up only among
            // that department's packages.
            return m_clsDAO.GetGroupOrderID(strDeptCode, null, strTitle, ref strGroupOrderID);
        }

        /// <summary>
        /// 个人套餐ID（名称、用户必填）
        /// </summary>
        public int GetPersonalGroupOrderID(string strTitle, string strDbUser, ref string strGroupOrderID)
        {
            m_clsValidate.CheckRequired(strTitle, "strTitle");
            m_clsValidate.CheckRequired(strDbUser, "strDbUser");
            // A null department makes the DAO filter on db_user; the argument order here is title
            // then user, unlike the DAO's department, user, title.
            return m_clsDAO.GetGroupOrderID(null, strDbUser, strTitle, ref strGroupOrderID);
        }

        /// <summary>
        /// 套餐项目（套餐ID必填）
        /// </summary>
        public int GetGroupOrderItemList(string strGroupOrderID, ref IHDGroupOrderItemList list)
        {
            m_clsValidate.CheckRequired(strGroupOrderID, "strGroupOrderID");
            // The list is required as well; the DAO fills it in item_no, item_sub_no order.
            m_clsValidate.CheckRequired(list, "clsListGroupOrderItem");
            return m_clsDAO.GetGroupOrderItemList(strGroupOrderID, ref list);
        }

        /// <summary>
        /// 科室套餐（科室必填）
        /// </summary>
        public int GetGroupOrderList(string strDeptCode, ref IHDGroupOrderList list)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(list, "clsListGroupOrder");
            // Only rows whose dept_code matches are returned; personal packages written by
            // InsertUserOrderMaster have a null dept_code and do not match.
            return m_clsDAO.GetGroupOrderList(strDeptCode, ref list);
        }

        /// <summary>
        /// 用户选用的套餐（用户必填）
        /// </summary>
        public int GetUserGroupOrderList(string strDBUser, ref IHDGroupOrderList list)
        {
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            m_clsValidate.CheckRequired(list, "lstGroupOrder");
            // These are packages the user has selected through AddUserGroupOrder, not those the
            // user owns; GetUserOrderList returns the owned ones.
            return m_clsDAO.GetUserGroupOrderList(strDBUser, ref list);
        }

        /// <summary>
        /// 用户的个人套餐（用户必填）
        /// </summary>
        public int GetUserOrderList(string strDBUser, ref IHDUserOrderList list)
        {
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            m_clsValidate.CheckRequired(list, "clsListUserOrder");
            // Owned personal packages, matched on db_user in the master table.
            return m_clsDAO.GetUserOrderList(strDBUser, ref list);
        }

        /// <summary>
        /// 保存（插入）科室套餐主记录（套餐ID、名称必填）
        /// </summary>
        public int Save(IHDGroupOrder clsGroupOrder)
        {
            // strDeptCode is passed through unchecked, and db_user is written as null so the row
            // is found by the department lookup rather than the personal one.
            m_clsValidate.CheckRequired(clsGroupOrder, "clsGroupOrder");
            m_clsValidate.CheckRequired(clsGroupOrder.strGroupOrderID, "strGroupOrderID");
            m_clsValidate.CheckRequired(clsGroupOrder.strTitle, "strTitle");
            return m_clsDAO.InsertGroupOrderMaster(clsGroupOrder.strGroupOrderID, clsGroupOrder.strTitle, clsGroupOrder.strDeptCode, null);
        }

        /// <summary>
        /// 插入个人套餐主记录（套餐ID、名称、用户必填）
        /// </summary>
        public int InsertUserOrderMaster(IHDUserOrder clsUserOrder)
        {
            // All four values are required and dept_code is written as null, so the row is found
            // only by the user lookup.
            m_clsValidate.CheckRequired(clsUserOrder, "clsUserOrder");
            m_clsValidate.CheckRequired(clsUserOrder.strGroupOrderID, "strGroupOrderID");
            m_clsValidate.CheckRequired(clsUserOrder.strTitle, "strTitle");
            m_clsValidate.CheckRequired(clsUserOrder.strDBUser, "strDBUser");
            return m_clsDAO.InsertGroupOrderMaster(clsUserOrder.strGroupOrderID, clsUserOrder.strTitle, null, clsUserOrder.strDBUser);
        }

        /// <summary>
        /// 插入套餐项目（套餐ID、项目号必填）
        /// </summary>
        public int InsertGroupOrderItem(IHDGroupOrderItem clsGroupOrderItem)
        {
            // Each call builds a new GroupOrderItemsRules and GroupOrderItemsDAO on this DAO's
            // Session, so the item insert shares the session with the master operations. The
            // checks applied are those of GroupOrderItemsRules.Save.
            return new GroupOrderItemsRules(new GroupOrderItemsDAO(m_clsDAO.Session)).Save(clsGroupOrderItem);
        }

        /// <summary>
        /// 改套餐名称（套餐ID、名称必填）
        /// </summary>
        public int UpdateGroupOrderTitle(string strGroupOrderID, string strTitle)
        {
            m_clsValidate.CheckRequired(strGroupOrderID, "strGroupOrderID");
            m_clsValidate.CheckRequired(strTitle, "strGroupOrderTitle");
            return m_clsDAO.UpdateGroupOrderTitle(strGroupOrderID, strTitle);
        }

        /// <summary>
        /// 改个人套餐名称（套餐ID、名称必填），返回改动的行数
        /// </summary>
        public int UpdateUserOrderTitle(string strGroupOrderID, string strTitle)
        {
            // Runs the same statement as UpdateGroupOrderTitle; only the name reported for the
            // title check differs.
            m_clsValidate.CheckRequired(strGroupOrderID, "strGroupOrderID");
            m_clsValidate.CheckRequired(strTitle, "strTitle");
            return m_clsDAO.UpdateGroupOrderTitle(strGroupOrderID, strTitle);
        }
    }
}

/*
 * Checks the query object and then passes it, together with the result list, to the DAO. The list
 * is taken by ref but handed on by value; the DAO fills that same list object, so it is the
 * caller's list that ends up filled.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationItemDataRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OperationItemDataRules : RulesBase<OperationItemDataDAO, OperationItemDataValidate>
    {
        public OperationItemDataRules(OperationItemDataDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由会话建立（DAO 用同一会话）
        /// </summary>
        public OperationItemDataRules(ISession session) : base(new OperationItemDataDAO(session)) { }

        /// <summary>
        /// 术中采集的视频、图片、音频数据
        /// </summary>
        public int GetOperationItemData(IHDOperationItemDataQry clsQry, ref IHDOperationItemDataList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsOperationItemDataQry");
            // Only the query object is checked; clsList reaches the DAO unchecked.
            return m_clsDAO.GetOperationItemData(clsQry, clsList);
        }
    }
}

/*
 * Checks that a query and a target list were given, then hands both to NewInPatsListDAO and
 * returns its row count; the list is passed by reference, so whatever list the DAO leaves there
 * reaches the caller.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// NewInPatsListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class NewInPatsListRule : RulesBase<NewInPatsListDAO, NewInPatsListValidate>, INewInPatsListRule
    {
        public NewInPatsListRule(NewInPatsListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 当天入院的在院病人（按科室列表、病人ID），返回条数
        /// </summary>
        public int GetNewInPats(IHDNewInPatsQry clsNewInPatsQry, ref IHDInPatBasicInfoList clsListInPatBasicInfo)
        {
            m_clsValidate.CheckRequired(clsNewInPatsQry, "clsNewInPatsQry");
            m_clsValidate.CheckRequired(clsListInPatBasicInfo, "clsListInPatBasicInfo");
            return m_clsDAO.GetNewInPats(clsNewInPatsQry, ref clsListInPatBasicInfo);
        }
    }
}

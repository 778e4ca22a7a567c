/*
 * Requires a ward code and an output list, then returns what
 * IHDInPatBasicInfoListDAO.GetCanCancelTransInPats returns.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDInPatBasicInfoListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDInPatBasicInfoListRules : RulesBase<IHDInPatBasicInfoListDAO, IHDInPatBasicInfoListValidate>
    {
        public IHDInPatBasicInfoListRules(IHDInPatBasicInfoListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病区可撤销入科的病人，病区必填
        /// </summary>
        public int GetCanCancelTransInPats(string strWardCode, ref IHDInPatBasicInfoList clsListCanCancelTransInPats)
        {
            // The ward code is checked because the DAO query always filters on h.ward_code and has
            // no all-wards form.
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(clsListCanCancelTransInPats, "clsListCanCancelTransInPats");
            return m_clsDAO.GetCanCancelTransInPats(strWardCode, ref clsListCanCancelTransInPats);
        }
    }
}

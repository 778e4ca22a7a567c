/*
 * Requires a ward code and an output list before asking IHDPreDischargePatListDAO for that ward's
 * discharge notices.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDPreDischargePatListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDPreDischargePatListRules : RulesBase<IHDPreDischargePatListDAO, IHDPreDischargePatListValidate>
    {
        public IHDPreDischargePatListRules(IHDPreDischargePatListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病区的出院通知病人，病区必填
        /// </summary>
        public int GetPreDischargePatList(string strWardCode, ref IHDPreDischargePatList clsListPreDischargePat)
        {
            // The ward is required because the DAO query always filters on h.ward_code and has no
            // form that lists every ward.
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(clsListPreDischargePat, "clsListPreDischargePat");
            return m_clsDAO.GetPreDischargePatList(strWardCode, ref clsListPreDischargePat);
        }
    }
}

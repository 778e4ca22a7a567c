/*
 * Business-rule front for in-hospital record lists: it checks the query and the target list with
 * the base validator, then hands the call to InHospitalPatMRListDAO and returns its result
 * unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// InHospitalPatMRListRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class InHospitalPatMRListRule : RulesBase<InHospitalPatMRListDAO, InHospitalPatMRListValidate>, IInHospitalPatMRListRule
    {
        /// <summary>
        /// The second constructor casts its interface argument to the concrete
        /// InHospitalPatMRListDAO, so at run time any other implementation of
        /// IInHospitalPatMRListDAO raises InvalidCastException.
        /// </summary>
        public InHospitalPatMRListRule(InHospitalPatMRListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由接口形式的 DAO 建立
        /// </summary>
        public InHospitalPatMRListRule(IInHospitalPatMRListDAO clsDAO) : base((InHospitalPatMRListDAO)clsDAO) { }

        /// <summary>
        /// 在院病人病案
        /// </summary>
        public int GetInHospitalPatMR(IHDInHospitalMRQry clsInHospitalMRQry, ref IHDMRInfoList clsListMRInfo)
        {
            // Both checks run before the DAO is reached; the query's own fields are not checked
            // because the DAO treats each of them as optional.
            m_clsValidate.CheckRequired(clsInHospitalMRQry, "clsInHospitalMRQry");
            m_clsValidate.CheckRequired(clsListMRInfo, "clsListMRInfo");
            // The list is passed by ref, so the caller sees the same list after the DAO has filled
            // it.
            return m_clsDAO.GetInHospitalPatMR(clsInHospitalMRQry, ref clsListMRInfo);
        }
    }
}

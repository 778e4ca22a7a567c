/*
 * Guards referral records before they reach ReferalDAO: each public method runs CheckRequired on
 * the argument object and on the field the DAO depends on, then passes the same arguments through
 * and returns the DAO's result unchanged. Insert needs the transfer-out patient ID, update needs
 * the serial number, and a query needs both the query object and the list the DAO writes into.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// ReferalRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ReferalRules : RulesBase<ReferalDAO, ReferalValidate>
    {
        public ReferalRules(ReferalDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 记一张转诊单，转出方病人ID必填
        /// </summary>
        public int InsertReferral(IHDReferral clsReferral)
        {
            m_clsValidate.CheckRequired(clsReferral, "clsReferral");
            m_clsValidate.CheckRequired(clsReferral.strTRANS_OUT_PID, "strTRANS_OUT_PID");
            return m_clsDAO.InsertReferral(clsReferral);
        }

        /// <summary>
        /// 改一张转诊单，流水号必填
        /// </summary>
        public int UpdateReferral(IHDReferral clsReferral)
        {
            m_clsValidate.CheckRequired(clsReferral, "clsReferral");
            m_clsValidate.CheckRequired(clsReferral.lSERIAL_NO, "lSERIAL_NO");
            return m_clsDAO.UpdateReferral(clsReferral);
        }

        /// <summary>
        /// 查转诊单
        /// </summary>
        public int GetReferral(IHDReferralQry clsQry, ref IHDReferralList clsListReferral)
        {
            m_clsValidate.CheckRequired(clsQry, "clsQry");
            m_clsValidate.CheckRequired(clsListReferral, "clsListReferral");
            return m_clsDAO.GetReferral(clsQry, ref clsListReferral);
        }
    }
}

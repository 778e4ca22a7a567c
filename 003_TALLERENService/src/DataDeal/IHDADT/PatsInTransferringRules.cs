/*
 * Checks the required values of a pending transfer-in request before delegating to
 * PatsInTransferringDAO.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// PatsInTransferringRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatsInTransferringRules : RulesBase<PatsInTransferringDAO, PatsInTransferringValidate>
    {
        public PatsInTransferringRules(PatsInTransferringDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 删病人的待入科记录，病人ID必填
        /// </summary>
        public int DeletePatInTranferring(string strPatientID)
        {
            // A patient ID is required because it is the only condition in the DAO's DELETE.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeletePatInTranferring(strPatientID);
        }

        /// <summary>
        /// 记一条待入科记录，病人ID与转入科室必填
        /// </summary>
        public int InsertPatInTranferring(IHDPatsInTransferring clsPatsInTransferring)
        {
            // The object is checked first because the two field checks that follow read its
            // members. The source department and the transfer time are not checked and are written
            // as given.
            m_clsValidate.CheckRequired(clsPatsInTransferring, "clsPatsInTransferring");
            m_clsValidate.CheckRequired(clsPatsInTransferring.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatsInTransferring.strDeptTransferredTo, "strDeptTransferredTo");
            return m_clsDAO.InsertPatInTranferring(clsPatsInTransferring);
        }
    }
}

/*
 * Checks transfer-record arguments and hands them to TransferDAO, returning its row count. Most
 * methods need patient ID and visit number because the DAO's SQL filters on both. The two
 * latest-record lookups are one DAO query, with the flag set false for the latest admission and
 * true for the latest discharge.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// TransferRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class TransferRules : RulesBase<TransferDAO, TransferValidate>
    {
        public TransferRules(TransferDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 记一条在科记录，病人ID、住院次、科室必填
        /// </summary>
        public int InsertPatTransferInfo(IHDPatTransferInfo clsPatTransferInfo)
        {
            m_clsValidate.CheckRequired(clsPatTransferInfo, "clsPatTransferInfo");
            m_clsValidate.CheckRequired(clsPatTransferInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatTransferInfo.nVisitID, "nVisitID");
            // Department is required only for inserts. Update and delete may leave it null, which
            // widens their match in the DAO.
            m_clsValidate.CheckRequired(clsPatTransferInfo.strDeptStayed, "strDeptStayed");
            return m_clsDAO.InsertPatTransferInfo(clsPatTransferInfo);
        }

        /// <summary>
        /// 改一条在科记录
        /// </summary>
        public int UpdatePatTransferInfo(IHDPatTransferInfo clsOld, IHDPatTransferInfo clsNew)
        {
            m_clsValidate.CheckRequired(clsOld, "clsOld");
            m_clsValidate.CheckRequired(clsNew, "clsNew");
            // Only the old record's keys are checked. Fields of clsNew are not checked and go into
            // the SET clause as given.
            m_clsValidate.CheckRequired(clsOld.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsOld.nVisitID, "nVisitID");
            return m_clsDAO.UpdatePatTransferInfo(clsOld, clsNew);
        }

        /// <summary>
        /// 删一条在科记录
        /// </summary>
        public int DeletePatTransferInfo(IHDPatTransferInfo clsPatTransferInfo)
        {
            m_clsValidate.CheckRequired(clsPatTransferInfo, "clsPatTransferInfo");
            m_clsValidate.CheckRequired(clsPatTransferInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatTransferInfo.nVisitID, "nVisitID");
            // Without admission time or department on the argument, the DAO deletes every transfer
            // row of this visit.
            return m_clsDAO.DeletePatTransferInfo(clsPatTransferInfo);
        }

        /// <summary>
        /// 最近一次入科记录
        /// </summary>
        public int GetPatLastTransferInInfo(ref IHDPatTransferInfo clsPatTransferInfo)
        {
            m_clsValidate.CheckRequired(clsPatTransferInfo, "clsPatTransferInfo");
            m_clsValidate.CheckRequired(clsPatTransferInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatTransferInfo.nVisitID, "nVisitID");
            // Returns 0 or 1 because the DAO query takes one row; the found values land in the
            // same object that was passed.
            return m_clsDAO.GetPatLastTransferInfo(false, ref clsPatTransferInfo);
        }

        /// <summary>
        /// 最近一次出科记录
        /// </summary>
        public int GetPatLastTransferOutInfo(ref IHDPatTransferInfo clsPatTransferInfo)
        {
            m_clsValidate.CheckRequired(clsPatTransferInfo, "clsPatTransferInfo");
            m_clsValidate.CheckRequired(clsPatTransferInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatTransferInfo.nVisitID, "nVisitID");
            return m_clsDAO.GetPatLastTransferInfo(true, ref clsPatTransferInfo);
        }

        /// <summary>
        /// 改病人当前转科记录（未出科的）的经治医生与医生科室，病人ID必填；返回改动行数
        /// </summary>
        public int UpdateTransfer(string strPatientID, int? nVisitID, string strDoctorInCharge, string strDeptInCharge)
        {
            // Unlike the other methods, this one does not check the visit number; it goes to the
            // DAO's visit_id filter as given.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.UpdateTransfer(strPatientID, nVisitID, strDoctorInCharge, strDeptInCharge);
        }
    }
}

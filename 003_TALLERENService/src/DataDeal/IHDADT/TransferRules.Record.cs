namespace DataDeal.IHDADT
{
    public partial class TransferRules
    {
        /// <summary>
        /// 改病人当前转科记录（未出科的）的经治医生与医生科室，病人ID必填；返回改动行数
        /// </summary>
        public int UpdateTransfer(string strPatientID, int? nVisitID, string strDoctorInCharge, string strDeptInCharge)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.UpdateTransfer(strPatientID, nVisitID, strDoctorInCharge, strDeptInCharge);
        }
    }
}

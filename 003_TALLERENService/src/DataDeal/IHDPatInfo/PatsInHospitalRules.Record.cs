namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalRules
    {
        /// <summary>
        /// 病人该次住院是否在院（在院记录数写入 nPatCount），病人ID必填
        /// </summary>
        public int GetPatCount(string strPatientID, int nVisitID, ref int nPatCount)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetPatCount(strPatientID, nVisitID, ref nPatCount);
        }
    }
}

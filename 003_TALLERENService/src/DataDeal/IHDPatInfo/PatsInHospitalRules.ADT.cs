using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalRules
    {
        /// <summary>
        /// 由 DAOBase 形式的 DAO 建立
        /// </summary>
        public PatsInHospitalRules(DAOBase clsDAO) : base((PatsInHospitalDAO)clsDAO) { }


        /// <summary>
        /// 记一条在院记录，病人ID与住院次必填
        /// </summary>
        public int InsertInPatBasicInfo(IHDInPatBasicInfo clsInPatBasicInfo)
        {
            m_clsValidate.CheckRequired(clsInPatBasicInfo, "clsInPatBasicInfo");
            m_clsValidate.CheckRequired(clsInPatBasicInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsInPatBasicInfo.nVisitID, "nVisitID");
            return m_clsDAO.InsertInPatBasicInfo(clsInPatBasicInfo);
        }

        /// <summary>
        /// 删病人的在院记录，病人ID必填
        /// </summary>
        public int DeletePatsInHospital(string strPatientID)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeletePatsInHospital(strPatientID);
        }
    }
}

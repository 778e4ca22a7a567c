using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalRules
    {
        /// <summary>
        /// 改在院记录：病人ID与住院次数必填
        /// </summary>
        public int UpdateInPatBasicInfo(IHDInPatBasicInfo clsInPatBasicInfo)
        {
            m_clsValidate.CheckRequired(clsInPatBasicInfo, "clsInPatBasicInfo");
            m_clsValidate.CheckRequired(clsInPatBasicInfo.strPatientID, "clsInPatBasicInfo.strPatientID");
            m_clsValidate.CheckRequired(clsInPatBasicInfo.nVisitID, "clsInPatBasicInfo.nVisitID");
            return m_clsDAO.UpdateInPatBasicInfo(clsInPatBasicInfo);
        }

        /// <summary>
        /// 科室（经治医生）的在院病人，科室必填
        /// </summary>
        public int GetPatientInfoList(string strDoctor, string strDeptCode, ref IHDINPatientInfoList clsList)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsList, "clsListINPatientInfo");
            return m_clsDAO.GetPatientInfoList(strDoctor, strDeptCode, ref clsList);
        }

        /// <summary>
        /// 科室在院病人数汇总，科室必填
        /// </summary>
        public int GetConCount(string strDoctor, string strDeptCode, ref IHDCountInfoList clsList)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsList, "clsListCountInfo");
            return m_clsDAO.GetConCount(strDoctor, strDeptCode, ref clsList);
        }

        /// <summary>
        /// 按床号与病区取在院病人ID，病区必填
        /// </summary>
        public int GetInHospitalPatientID(int nBedNo, string strWardCode, ref string strPatientID)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            return m_clsDAO.GetInHospitalPatientID(nBedNo, strWardCode, ref strPatientID);
        }
    }
}

/*
 * Checks the IP as required and asks DicomSettingInfoDAO for the settings; the settings object may
 * be passed as null, since the DAO creates one when a row is found.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// DicomSettingInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DicomSettingInfoRules : RulesBase<DicomSettingInfoDAO, DicomSettingInfoValidate>
    {
        public DicomSettingInfoRules(DicomSettingInfoDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// DICOM 配置，IP 必填
        /// </summary>
        public int GetDicomSettingInfo(string strIP, ref IHDDicomSettingInfo clsDicomSettingInfo)
        {
            m_clsValidate.CheckRequired(strIP, "strIP");
            return m_clsDAO.GetDicomSettingInfo(strIP, ref clsDicomSettingInfo);
        }
    }
}

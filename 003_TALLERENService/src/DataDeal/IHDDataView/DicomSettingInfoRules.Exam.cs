using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    public partial class DicomSettingInfoRules
    {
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

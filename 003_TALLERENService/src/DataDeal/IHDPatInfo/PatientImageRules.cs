/*
 * Checks arguments for patient image upload and download, then forwards each call unchanged to
 * PatientImageDAO.
 */
using System;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatientImageRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatientImageRules : RulesBase<PatientImageDAO, PatientImageValidate>
    {
        public PatientImageRules(PatientImageDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 存病人图像：病人ID与图像必填
        /// </summary>
        public int UploadPatientImage(string strPatientID, DateTime dtModify, string strUser, byte[] btsImage)
        {
            // The modify time and user are not checked, so they reach the DAO exactly as given.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(btsImage, "btsImage");
            return m_clsDAO.UploadPatientImage(strPatientID, dtModify, strUser, btsImage);
        }

        /// <summary>
        /// 取病人图像，病人ID必填
        /// </summary>
        public int DownloadPatientImage(string strPatientID, ref byte[] btsImage)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DownloadPatientImage(strPatientID, ref btsImage);
        }
    }
}

using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class ClinicMasterRules
    {
        /// <summary>
        /// 门诊病人信息
        /// </summary>
        public int GetOutpatientInfo(DateTime dtVisitDate, int nVisitNo, ref IHDOutpatientInfo clsOutpatientInfo)
        {
            m_clsValidate.CheckRequired(clsOutpatientInfo, "clsOutpatientInfo");
            return m_clsDAO.GetOutpatientInfo(dtVisitDate, nVisitNo, ref clsOutpatientInfo);
        }

        /// <summary>
        /// 病人的门诊就诊记录，病人ID必填
        /// </summary>
        public int GetClinicRecords(IHDVisitAndDiagnoseQuery clsQry, ref IHDVisitInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsVisitAndDiagnoseQry");
            m_clsValidate.CheckRequired(clsQry.strPatientID, "clsVisitAndDiagnoseQry.strPatientID");
            m_clsValidate.CheckRequired(clsList, "clsListVisitInfo");
            return m_clsDAO.GetClinicRecords(clsQry, ref clsList);
        }

        /// <summary>
        /// 病人的就诊记录，病人ID必填
        /// </summary>
        public int SearchVisitRecords(string strPatientID, ref IHDVisitRecordList clsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsList, "lstVisitRecord");
            return m_clsDAO.SearchVisitRecords(strPatientID, ref clsList);
        }
    }
}

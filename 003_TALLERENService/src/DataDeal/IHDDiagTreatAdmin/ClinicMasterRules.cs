/*
 * Front layer for clinic_master. Each method runs its CheckRequired calls, passes the arguments
 * unchanged to ClinicMasterDAO and returns its result. The checks differ by method, from several
 * key fields on insert to none on the doctor update.
 */
using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// ClinicMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ClinicMasterRules : RulesBase<ClinicMasterDAO, ClinicMasterValidate>
    {
        public ClinicMasterRules(ClinicMasterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 门诊病人信息
        /// </summary>
        public int GetOutpatientInfo(DateTime dtVisitDate, int nVisitNo, ref IHDOutpatientInfo clsOutpatientInfo)
        {
            // Only the output object is checked. The date and the visit number are value types
            // that go through unchecked, so a pair with no match just gets 0 back from the DAO.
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

        /// <summary>
        /// 插入就诊记录：就诊日期、就诊号、病人ID必填
        /// </summary>
        public int InsertClinlicMaster(IHDClinicMaster clsClinicMaster)
        {
            m_clsValidate.CheckRequired(clsClinicMaster, "clsClinicMaster");
            // Date, number and patient ID are the keys that later lookups and the doctor update
            // depend on, so insert insists on them; the other 32 columns are not checked.
            m_clsValidate.CheckRequired(clsClinicMaster.dtVisitDate, "clsClinicMaster.dtVisitDate");
            m_clsValidate.CheckRequired(clsClinicMaster.nVisitNO, "clsClinicMaster.nVisitNO");
            m_clsValidate.CheckRequired(clsClinicMaster.strPatientID, "clsClinicMaster.strPatientID");
            return m_clsDAO.InsertClinlicMaster(clsClinicMaster);
        }

        /// <summary>
        /// 改接诊医生
        /// </summary>
        public int UpdateDoctorByDateAndNO(DateTime dtVisitDate, int nVisitNO, string strDoctor)
        {
            // There are no checks here, so any date, number and doctor value, null included,
            // reaches the UPDATE as given.
            return m_clsDAO.UpdateDoctorByDateAndNO(dtVisitDate, nVisitNO, strDoctor);
        }
    }
}

using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class ClinicMasterRules
    {
        /// <summary>
        /// 插入就诊记录：就诊日期、就诊号、病人ID必填
        /// </summary>
        public int InsertClinlicMaster(IHDClinicMaster clsClinicMaster)
        {
            m_clsValidate.CheckRequired(clsClinicMaster, "clsClinicMaster");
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
            return m_clsDAO.UpdateDoctorByDateAndNO(dtVisitDate, nVisitNO, strDoctor);
        }
    }
}

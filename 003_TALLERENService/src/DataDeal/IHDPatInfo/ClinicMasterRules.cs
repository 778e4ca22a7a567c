/*
 * Exposes the IHDDiagTreatAdmin clinic-master rules unchanged, built on the patient-information
 * ClinicMasterDAO.
 */
namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// 病人信息所用的就诊记录规则：即 IHDDiagTreatAdmin 的就诊记录规则
    /// </summary>
    public class ClinicMasterRules : DataDeal.IHDDiagTreatAdmin.ClinicMasterRules
    {
        public ClinicMasterRules(ClinicMasterDAO clsDAO) : base(clsDAO) { }
    }
}

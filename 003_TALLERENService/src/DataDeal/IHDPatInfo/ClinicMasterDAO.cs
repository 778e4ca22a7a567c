/*
 * Exposes the IHDDiagTreatAdmin clinic-master data access, unchanged, for patient information.
 */
using NHibernate;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// 病人信息所用的就诊记录数据访问
    /// </summary>
    public class ClinicMasterDAO : DataDeal.IHDDiagTreatAdmin.ClinicMasterDAO
    {
        public ClinicMasterDAO(ISession session) : base(session) { }
    }
}

/*
 * Gives the wait-queue area its own clinic-visit data access type, with all queries inherited from
 * the IHDDiagTreatAdmin ClinicMasterDAO.
 */
using NHibernate;

namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// 候诊管理所用的就诊记录数据访问
    /// </summary>
    public class ClinicMasterDAO : DataDeal.IHDDiagTreatAdmin.ClinicMasterDAO
    {
        public ClinicMasterDAO(ISession session) : base(session) { }
    }
}

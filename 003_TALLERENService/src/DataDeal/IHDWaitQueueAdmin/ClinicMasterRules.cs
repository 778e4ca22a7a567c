using NHibernate;

namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// 候诊管理所用的就诊记录规则：即 IHDDiagTreatAdmin 的就诊记录规则
    /// </summary>
    public class ClinicMasterRules : DataDeal.IHDDiagTreatAdmin.ClinicMasterRules
    {
        public ClinicMasterRules(ClinicMasterDAO clsDAO) : base(clsDAO) { }
    }

    /// <summary>
    /// 候诊管理所用的就诊记录数据访问
    /// </summary>
    public class ClinicMasterDAO : DataDeal.IHDDiagTreatAdmin.ClinicMasterDAO
    {
        public ClinicMasterDAO(ISession session) : base(session) { }
    }

    /// <summary>
    /// 候诊管理所用的就诊记录参数校验
    /// </summary>
    public class ClinicMasterValidate : DataDeal.IHDDiagTreatAdmin.ClinicMasterValidate
    {
    }
}

namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// 候诊管理所用的就诊记录参数校验
    /// </summary>
    public class ClinicMasterValidate : DataDeal.IHDDiagTreatAdmin.ClinicMasterValidate
    {
    }
}

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// 病人信息所用的就诊记录参数校验
    /// </summary>
    public class ClinicMasterValidate : DataDeal.IHDDiagTreatAdmin.ClinicMasterValidate
    {
    }
}

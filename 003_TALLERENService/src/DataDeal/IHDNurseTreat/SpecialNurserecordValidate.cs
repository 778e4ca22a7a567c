namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// SpecialNurserecordValidate：参数校验
    /// </summary>
    public class SpecialNurserecordValidate : ValidateBase
    {
    }
}

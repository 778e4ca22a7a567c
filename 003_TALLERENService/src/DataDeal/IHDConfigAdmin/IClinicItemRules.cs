/*
 * Contract by which a clinic item rules object receives its IHDClinicItemValidate.
 */
namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// 诊疗项目规则接口
    /// </summary>
    public interface IClinicItemRules
    {
        void SetValidate(IHDClinicItemValidate clsValidate);
    }
}

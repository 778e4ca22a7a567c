/*
 * Contract for doctor-order rules: inject a validator, delete or insert an order, and report
 * through a ref flag whether a matching order exists.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// 医师医嘱规则接口
    /// </summary>
    public interface IDoctorOrderRules
    {
        void SetValidate(DoctorOrderValidate clsValidate);
        int DeleteDoctorOrder(IHDDocOrder clsDocOrder);
        int InsertDoctorOrder(IHDDocOrder clsDocOrder);
        int ExistDocOrder(IHDExistOrderQry clsExistOrderQry, ref bool bExists);
    }
}

using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class OperationScaleDictDAO
    {
        /// <summary>
        /// 手术等级字典，按序号排序
        /// </summary>
        public int GetOperationScaleList(ref IHDOperationScaleList clsListOperationScale)
        {
            return Fill(clsListOperationScale, Sql("SELECT serial_no, operation_scale, operation_scale_name, input_code FROM operation_scale_dict ORDER BY serial_no"), r =>
            {
                IHDOperationScale cls = new IHDOperationScale();
                cls.nSerialNo = N(r, "serial_no");
                cls.eOperationScale = E<IHDEnumOperationScale>(r, "operation_scale");
                cls.strOperationScaleName = S(r, "operation_scale_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

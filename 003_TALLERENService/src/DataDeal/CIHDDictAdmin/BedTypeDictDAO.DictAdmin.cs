using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BedTypeDictDAO
    {
        /// <summary>
        /// 床位类型字典，按序号排序
        /// </summary>
        public int GetBedTypeList(ref IHDBedTypeList clsListBedType)
        {
            return Fill(clsListBedType, Sql("SELECT serial_no, bed_type, bed_type_name, input_code FROM bed_type_dict ORDER BY serial_no"), r =>
            {
                IHDBedType cls = new IHDBedType();
                cls.nSerialNo = N(r, "serial_no");
                cls.eBedType = E<IHDEnumBedType>(r, "bed_type");
                cls.strBedTypeName = S(r, "bed_type_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

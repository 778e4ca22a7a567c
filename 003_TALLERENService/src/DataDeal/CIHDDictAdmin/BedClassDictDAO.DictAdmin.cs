using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BedClassDictDAO
    {
        /// <summary>
        /// 床位等级字典，按序号排序
        /// </summary>
        public int GetBedClassList(ref IHDBedClassList clsListBedClass)
        {
            return Fill(clsListBedClass, Sql("SELECT serial_no, bed_class_code, bed_class_name, input_code FROM bed_class_dict ORDER BY serial_no"), r =>
            {
                IHDBedClass cls = new IHDBedClass();
                cls.nSerialNo = N(r, "serial_no");
                cls.strBedClassCode = S(r, "bed_class_code");
                cls.strBedClassName = S(r, "bed_class_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

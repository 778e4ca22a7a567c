using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class NursingClassDictDAO
    {
        /// <summary>
        /// 护理等级字典，按序号排序
        /// </summary>
        public int GetNursingClassList(ref IHDNursingClassList clsListNursingClass)
        {
            return Fill(clsListNursingClass, Sql("SELECT serial_no, nursing_class_code, nursing_class_name, input_code FROM nursing_class_dict ORDER BY serial_no"), r =>
            {
                IHDNursingClass cls = new IHDNursingClass();
                cls.nSerialNo = N(r, "serial_no");
                cls.eNursingClassCode = E<IHDEnumNursingClass>(r, "nursing_class_code");
                cls.strNursingClassName = S(r, "nursing_class_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class PatientClassDictDAO
    {
        /// <summary>
        /// 病人类型字典，按序号排序
        /// </summary>
        public int GetPatClassList(ref IHDPatClassList clsListPatClass)
        {
            return Fill(clsListPatClass, Sql("SELECT serial_no, pat_class, pat_class_name, input_code FROM patient_class_dict ORDER BY serial_no"), r =>
            {
                IHDPatClass cls = new IHDPatClass();
                cls.nSerialNo = N(r, "serial_no");
                cls.chPatClass = C(r, "pat_class");
                cls.strPatClassName = S(r, "pat_class_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

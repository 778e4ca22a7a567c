using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class AnaesthesiaDictDAO
    {
        /// <summary>
        /// 麻醉方法字典，按序号排序
        /// </summary>
        public int GetAnaesthesiaList(ref IHDAnaesthesiaList clsListAnaesthesia)
        {
            return Fill(clsListAnaesthesia, Sql("SELECT serial_no, anaesthesia_code, anaesthesia_name, input_code FROM anaesthesia_dict ORDER BY serial_no"), r =>
            {
                IHDAnaesthesia cls = new IHDAnaesthesia();
                cls.nSerialNO = N(r, "serial_no");
                cls.chAnaesthesiaCode = C(r, "anaesthesia_code");
                cls.strAnaesthesiaName = S(r, "anaesthesia_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

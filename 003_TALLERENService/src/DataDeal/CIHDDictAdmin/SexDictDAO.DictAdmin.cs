using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class SexDictDAO
    {
        /// <summary>
        /// 性别字典，按序号排序
        /// </summary>
        public int GetSexList(ref IHDSexList clsListSex)
        {
            return Fill(clsListSex, Sql("SELECT serial_no, sex_code, sex_name, input_code FROM sex_dict ORDER BY serial_no"), r =>
            {
                LANNEVELSex cls = new LANNEVELSex();
                cls.nSerialNo = N(r, "serial_no");
                cls.strSexCode = S(r, "sex_code");
                cls.strSexName = S(r, "sex_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

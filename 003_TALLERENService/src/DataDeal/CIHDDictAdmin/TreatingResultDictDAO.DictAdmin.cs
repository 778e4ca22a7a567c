using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class TreatingResultDictDAO
    {
        /// <summary>
        /// 治疗结果字典，按序号排序
        /// </summary>
        public int GetTreatingResultList(ref IHDTreatingResultList clsListTreatingResult)
        {
            return Fill(clsListTreatingResult, Sql("SELECT serial_no, treating_result_code, treating_result_name, input_code FROM treating_result_dict ORDER BY serial_no"), r =>
            {
                IHDTreatingResult cls = new IHDTreatingResult();
                cls.nSerialNO = N(r, "serial_no");
                cls.chTreatingResultCode = C(r, "treating_result_code");
                cls.strTreatingResultName = S(r, "treating_result_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

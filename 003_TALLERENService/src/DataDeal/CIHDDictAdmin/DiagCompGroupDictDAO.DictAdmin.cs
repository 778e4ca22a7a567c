using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DiagCompGroupDictDAO
    {
        /// <summary>
        /// 并发症分组字典，按序号排序
        /// </summary>
        public int GetDiagCompList(ref IHDDiagCompList clsListDiagComp)
        {
            return Fill(clsListDiagComp, Sql("SELECT serial_no, diag_comp_group_code, diag_comp_group_name, input_code FROM diag_comp_group_dict ORDER BY serial_no"), r =>
            {
                IHDDiagComp cls = new IHDDiagComp();
                cls.nSerialNO = N(r, "serial_no");
                cls.chDiagCompGroupCode = C(r, "diag_comp_group_code");
                cls.strDiagCompGroupName = S(r, "diag_comp_group_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

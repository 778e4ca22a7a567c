using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class AdministrationDictDAO
    {
        /// <summary>
        /// 给药途径字典，按序号排序
        /// </summary>
        public int GetDrugAdminList(ref IHDDrugAdminList clsListDrugAdmin)
        {
            return Fill(clsListDrugAdmin, Sql("SELECT serial_no, administration_code, administration_name, input_code FROM administration_dict ORDER BY serial_no"), r =>
            {
                LANNEVELDrugAdmin cls = new LANNEVELDrugAdmin();
                cls.nSerialNo = N(r, "serial_no");
                cls.strAdministrationCode = S(r, "administration_code");
                cls.strAdministrationName = S(r, "administration_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

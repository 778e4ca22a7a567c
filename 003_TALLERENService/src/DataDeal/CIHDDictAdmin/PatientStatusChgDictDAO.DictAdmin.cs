using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class PatientStatusChgDictDAO
    {
        /// <summary>
        /// 病人状态变化字典，按序号排序
        /// </summary>
        public int GetPatStatusChgList(ref IHDPatStatusChgList clsListPatStatusChg)
        {
            return Fill(clsListPatStatusChg, Sql("SELECT serial_no, pat_status_chg_code, pat_status_chg_name, input_code FROM patient_status_chg_dict ORDER BY serial_no"), r =>
            {
                IHDPatStatusChg cls = new IHDPatStatusChg();
                cls.nSerialNo = N(r, "serial_no");
                cls.ePatStatusChgCode = E<IHDEnumPatStatusChg>(r, "pat_status_chg_code");
                cls.strPatStatusChgName = S(r, "pat_status_chg_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class HealDictDAO
    {
        /// <summary>
        /// 愈合字典，按序号排序
        /// </summary>
        public int GetHealList(ref IHDHealList clsListHeal)
        {
            return Fill(clsListHeal, Sql("SELECT serial_no, heal_code, heal_name, input_code FROM heal_dict ORDER BY serial_no"), r =>
            {
                IHDHeal cls = new IHDHeal();
                cls.nSerialNO = N(r, "serial_no");
                cls.chHealCode = C(r, "heal_code");
                cls.strHealName = S(r, "heal_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}

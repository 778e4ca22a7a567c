/*
 * Loads all of heal_dict, ordered by serial_no, into the caller's list as IHDHeal items.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// HealDictDAO：数据访问
    /// </summary>
    public class HealDictDAO : DAOBase
    {
        public HealDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 愈合字典，按序号排序
        /// </summary>
        public int GetHealList(ref IHDHealList clsListHeal)
        {
            // Each row gives serial number, heal code, name and input code, and nothing is
            // filtered.
            return Fill(clsListHeal, Sql("SELECT serial_no, heal_code, heal_name, input_code FROM heal_dict ORDER BY serial_no"), clsRow =>
            {
                IHDHeal cls = new IHDHeal();
                cls.nSerialNO = ReadInt(clsRow, "serial_no");
                // heal_code is held as a single char.
                cls.chHealCode = ReadChar(clsRow, "heal_code");
                cls.strHealName = ReadString(clsRow, "heal_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}

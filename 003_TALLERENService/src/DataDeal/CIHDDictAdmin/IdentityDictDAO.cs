/*
 * Loads the identity dictionary into a caller's list in serial-number order. Each row becomes an
 * IHDIdentity: its code is read as a single char, its name and input code as strings, and its
 * priority and military indicator columns as two separate enum types.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IdentityDictDAO：数据访问
    /// </summary>
    public class IdentityDictDAO : DAOBase
    {
        public IdentityDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 身份字典，按序号排序
        /// </summary>
        public int GetIdentityList(ref IHDIdentityList clsListIdentity)
        {
            // Ordering by serial_no gives the list its order regardless of identity code values.
            return Fill(clsListIdentity, Sql("SELECT serial_no, identity_code, identity_name, input_code, priority_indicator, military_indicator FROM identity_dict ORDER BY serial_no"), clsRow =>
            {
                IHDIdentity cls = new IHDIdentity();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.chIdentityCode = ReadChar(clsRow, "identity_code");
                cls.strIdentityName = ReadString(clsRow, "identity_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                cls.ePriorityIndicator = ReadEnum<IHDEnumPriorityIndicator>(clsRow, "priority_indicator");
                cls.eMilitaryIndicator = ReadEnum<IHDEnumMilitaryIndicator>(clsRow, "military_indicator");
                return cls;
            });
        }
    }
}

using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IdentityDictDAO
    {
        /// <summary>
        /// 身份字典，按序号排序
        /// </summary>
        public int GetIdentityList(ref IHDIdentityList clsListIdentity)
        {
            return Fill(clsListIdentity, Sql("SELECT serial_no, identity_code, identity_name, input_code, priority_indicator, military_indicator FROM identity_dict ORDER BY serial_no"), r =>
            {
                IHDIdentity cls = new IHDIdentity();
                cls.nSerialNo = N(r, "serial_no");
                cls.chIdentityCode = C(r, "identity_code");
                cls.strIdentityName = S(r, "identity_name");
                cls.strInputCode = S(r, "input_code");
                cls.ePriorityIndicator = E<IHDEnumPriorityIndicator>(r, "priority_indicator");
                cls.eMilitaryIndicator = E<IHDEnumMilitaryIndicator>(r, "military_indicator");
                return cls;
            });
        }
    }
}

/*
 * Carries a patient's phonetic name, home and business phone numbers and VIP indicator as a data
 * contract derived from IHDBaseInfo. Each private field is exposed through a pass-through
 * [DataMember] property that starts as null.
 */
namespace TALLEREN.DataModel
{
    using System.Runtime.Serialization;
    /// <summary>
    /// 患者扩展信息类
    /// </summary>
    [DataContract]
    public class IHDPatExtraInfo:IHDBaseInfo
    {
        string m_strNamePhonetic;
        string m_strPhoneNumberHome;
        /// <summary>
        /// The data member name here is strPhoneNumberbusiness with a lowercase b, and data member
        /// names are case-sensitive. It therefore does not match strPhoneNumberBusiness in
        /// IHDPatBasicInfo.
        /// </summary>
        string m_strPhoneNumberbusiness;
        /// <summary>
        /// Null means that no VIP indicator was supplied.
        /// </summary>
        IHDEnumVipIndicator? m_eVipIndicator;
        /// <summary>
        /// 姓名拼音
        /// </summary>
        [DataMember]
        public string strNamePhonetic
        {
            get { return m_strNamePhonetic; }
            set { m_strNamePhonetic = value; }
        }

        /// <summary>
        /// 住宅电话
        /// </summary>
        [DataMember]
        public string strPhoneNumberHome
        {
            get { return m_strPhoneNumberHome; }
            set { m_strPhoneNumberHome = value; }
        }

        /// <summary>
        /// 单位电话
        /// </summary>
        [DataMember]
        public string strPhoneNumberbusiness
        {
            get { return m_strPhoneNumberbusiness; }
            set { m_strPhoneNumberbusiness = value; }
        }

        /// <summary>
        /// VIP标识
        /// </summary>
        [DataMember]
        public IHDEnumVipIndicator? eVipIndicator
        {
            get { return m_eVipIndicator; }
            set { m_eVipIndicator = value; }
        }
    }
}

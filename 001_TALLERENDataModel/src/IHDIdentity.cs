/*
 * Describes one identity entry as a data contract: a serial number, a single-character code, a
 * name, an input code and two nullable flags typed by IHDEnumPriorityIndicator and
 * IHDEnumMilitaryIndicator. The properties are plain get/set pairs, and IHDIdentityList carries
 * them in bulk.
 */
using System.Runtime.Serialization; 

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--身份表
    /// </summary>
    [DataContract]
    public class IHDIdentity : IHDBaseInfo
    {
        #region 私有成员
        /// <summary>
        /// The serial number is an int?; null means none was given, and this class does not enforce
        /// uniqueness across a list.
        /// </summary>
        private int? m_nSerialNo;
        /// <summary>
        /// 记录编号
        /// </summary>
        [DataMember]
        public int? nSerialNo
        {
            get
            {
                return m_nSerialNo;
            }
            set
            {
                m_nSerialNo = value;
            }
        }

        /// <summary>
        /// A single char, so a code longer than one character cannot be held; null means none was
        /// given.
        /// </summary>
        private char? m_chIdentityCode;
        /// <summary>
        /// 身份编号
        /// </summary>
        [DataMember]
        public char? chIdentityCode
        {
            get
            {
                return m_chIdentityCode;
            }
            set
            {
                m_chIdentityCode = value;
            }
        }

        private string m_strIdentityName;
        /// <summary>
        /// 身份名称
        /// </summary>
        [DataMember]
        public string strIdentityName
        {
            get
            {
                return m_strIdentityName;
            }
            set
            {
                m_strIdentityName = value;
            }
        }

        private string m_strInputCode;
        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode
        {
            get
            {
                return m_strInputCode;
            }
            set
            {
                m_strInputCode = value;
            }
        }

        /// <summary>
        /// Both flags are nullable enums. Null means the flag was not supplied, which differs from
        /// the enum's zero member, so a check such as == on a member is false for null rather than
        /// throwing.
        /// </summary>
        private IHDEnumPriorityIndicator? m_ePriorityIndicator;
        /// <summary>
        /// 优先标志
        /// </summary>
        [DataMember]
        public IHDEnumPriorityIndicator? ePriorityIndicator
        {
            get
            {
                return m_ePriorityIndicator;
            }
            set
            {
                m_ePriorityIndicator = value;
            }
        }
        private IHDEnumMilitaryIndicator? m_eMilitaryIndicator;
        /// <summary>
        /// 军人标志
        /// </summary>
        [DataMember]
        public IHDEnumMilitaryIndicator? eMilitaryIndicator
        {
            get
            {
                return m_eMilitaryIndicator;
            }
            set
            {
                m_eMilitaryIndicator = value;
            }
        }
        #endregion
    }
}

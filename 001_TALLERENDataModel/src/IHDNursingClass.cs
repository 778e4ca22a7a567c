/*
 * Describes one nursing-level entry as a data contract: a serial number, an enum-typed level code,
 * a display name and an input code. The properties are plain get/set pairs with no validation, and
 * IHDNursingClassList carries many entries.
 */
using System.Runtime.Serialization; 

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--护理等级表
    /// </summary>
    [DataContract]
    public class IHDNursingClass : IHDBaseInfo
    {

        #region 私有成员
        /// <summary>
        /// The serial number is an int? and is not used or enforced here, so callers sort by it
        /// themselves and must decide where null values go.
        /// </summary>
        private int? m_nSerialNo;
        /// <summary>
        /// 顺序号 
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
        /// Nullable, so null means unset rather than the zero member of IHDEnumNursingClass; the
        /// display name is stored separately and is not derived from this code.
        /// </summary>
        private IHDEnumNursingClass? m_eNursingClassCode;
        /// <summary>
        /// 护理等级编码
        /// </summary>
        [DataMember]
        public IHDEnumNursingClass? eNursingClassCode
        {
            get
            {
                return m_eNursingClassCode;
            }
            set
            {
                m_eNursingClassCode = value;
            }
        }
        private string m_strNursingClassName;
        /// <summary>
        /// 护理等级名称
        /// </summary>
        [DataMember]
        public string strNursingClassName
        {
            get
            {
                return m_strNursingClassName;
            }
            set
            {
                m_strNursingClassName = value;
            }
        }
        private string m_strInputCode;/// <summary>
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
        #endregion

    }
}

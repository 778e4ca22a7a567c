/*
 * Describes one patient-status entry as a data contract: a serial number, an enum-typed status
 * code, a display name and an input code, all plain get/set pairs. IHDPatientStatusList carries
 * many entries.
 */
using System.Runtime.Serialization; 

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--病人状态表
    /// </summary>
    [DataContract]
    public class IHDPatientStatus : IHDBaseInfo
    {
        #region 私有成员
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
        /// Nullable, so null means unset rather than the zero member of IHDEnumPatientStatus; the
        /// display name is stored separately and is not derived from this code.
        /// </summary>
        private IHDEnumPatientStatus? m_ePatientStatusCode;
        /// <summary>
        /// 病人状态编号
        /// </summary>
        [DataMember]
        public IHDEnumPatientStatus? ePatientStatusCode
        {
            get
            {
                return m_ePatientStatusCode;
            }
            set
            {
                m_ePatientStatusCode = value;
            }
        }
        private string m_strPatientStatusName;
        /// <summary>
        /// 病人状态名称
        /// </summary>
        [DataMember]
        public string strPatientStatusName
        {
            get
            {
                return m_strPatientStatusName;
            }
            set
            {
                m_strPatientStatusName = value;
            }
        }
        /// <summary>
        /// The input code is a free string; no format or case rule is applied to it here.
        /// </summary>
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

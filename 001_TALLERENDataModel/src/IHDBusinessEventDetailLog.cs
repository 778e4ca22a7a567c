/*
 * Holds one detail entry of a business event as a data contract: which client acted, when, on
 * which patient, with a detail type and free text. Each public property is a [DataMember] over a
 * private field with no logic, so the serialized names are exactly the property names. Value types
 * are nullable so that an unset time or type stays distinct from a default.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDBusinessEventDetailLog : IHDBaseInfo
    {
        private string m_strClientID;
        /// <summary>
        /// 操作的client
        /// </summary>
        [DataMember]
        public string strClientID
        {
            get { return m_strClientID; }
            set { m_strClientID = value; }
        }
        private DateTime? m_dtAtDate;
        /// <summary>
        /// 操作发生的时间
        /// </summary>
        [DataMember]
        public DateTime? dtAtDate
        {
            get { return m_dtAtDate; }
            set { m_dtAtDate = value; }
        }
        /// <summary>
        /// The property name strPtientId is the serialized member name, so a payload or record
        /// using strPatientID does not fill it.
        /// </summary>
        private string m_strPtientId;
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPtientId
        {
            get { return m_strPtientId; }
            set { m_strPtientId = value; }
        }
        private IHDEnumBusinessDetailType? m_eBusinessDetailType;
        /// <summary>
        /// 业务细节类型
        /// </summary>
        [DataMember]
        public IHDEnumBusinessDetailType? eBusinessDetailType
        {
            get { return m_eBusinessDetailType; }
            set { m_eBusinessDetailType = value; }
        }
        private string m_strBusinessDetailText;
        /// <summary>
        /// 操作内容详情
        /// </summary>
        [DataMember]
        public string strBusinessDetailText
        {
            get { return m_strBusinessDetailText; }
            set { m_strBusinessDetailText = value; }
        }
        private string m_strPatientName;
        /// <summary>
        /// 病人名称
        /// </summary>
        [DataMember]
        public string strPatientName
        {
            get { return m_strPatientName; }
            set { m_strPatientName = value; }
        }
    }
}

/*
 * Holds one configuration row as a data contract: a nullable serial number and six strings linking
 * message, event and control type strings to a strAppID, plus handle-sign and active-status
 * strings, each behind a get/set property that only reads or assigns its private field.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 消息事件对应表
    /// </summary>
    [DataContract]
    public class IHDMsgEvtConfig : IHDBaseInfo
    {
        #region Property

        /// <summary>
        /// Int32 here, while the serial numbers on IHDEvtInfo and IHDMsgInfo are Int64.
        /// </summary>
        private Int32? m_nSerialNO;

        [DataMember]
        public Int32? nSerialNO
        {
            get { return m_nSerialNO; }
            set { m_nSerialNO = value; }
        }

        private String m_strMessageType;

        [DataMember]
        public String strMessageType
        {
            get { return m_strMessageType; }
            set { m_strMessageType = value; }
        }

        private String m_strEventType;

        [DataMember]
        public String strEventType
        {
            get { return m_strEventType; }
            set { m_strEventType = value; }
        }

        private String m_strControlCode;

        [DataMember]
        public String strControlCode
        {
            get { return m_strControlCode; }
            set { m_strControlCode = value; }
        }

        private String m_strAppID;

        [DataMember]
        public String strAppID
        {
            get { return m_strAppID; }
            set { m_strAppID = value; }
        }

        /// <summary>
        /// strHandleSign and strActiveStatus are strings rather than bool or enum, so any text,
        /// including null, is accepted.
        /// </summary>
        private String m_strHandleSign;

        [DataMember]
        public String strHandleSign
        {
            get { return m_strHandleSign; }
            set { m_strHandleSign = value; }
        }

        private String m_strActiveStatus;

        [DataMember]
        public String strActiveStatus
        {
            get { return m_strActiveStatus; }
            set { m_strActiveStatus = value; }
        }

        #endregion

    }
}

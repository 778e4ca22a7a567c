/*
 * Holds one message record as a data contract, combining message identity (lMessageID,
 * strMessageID, lSerialNO), the related event id and type strings, the patient and visit members
 * also found on IHDEvtInfo, handling status, result and timing values, and members with the same
 * names and types as on IHDAppInfo (strAppName, strAppIP, nAppPort, strConfigName, nTimeOut). Each
 * property only reads or assigns a private field, so filling those application members from an
 * IHDAppInfo is left to callers. Every member is nullable or a string, serialized by property name
 * in ordinal name order after any base-class members.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDMsgInfo : IHDBaseInfo
    {
        #region Property

        /// <summary>
        /// The message carries two identifiers, this Int64 and the string strMessageID below;
        /// nothing in this class ties one to the other.
        /// </summary>
        private Int64? m_lMessageID;

        [DataMember]
        public Int64? lMessageID
        {
            get { return m_lMessageID; }
            set { m_lMessageID = value; }
        }

        private DateTime? m_dtCreateTime;

        [DataMember]
        public DateTime? dtCreateTime
        {
            get { return m_dtCreateTime; }
            set { m_dtCreateTime = value; }
        }

        /// <summary>
        /// Same Int64 type as IHDEvtInfo.lEventID, so an event id can be assigned here without
        /// conversion.
        /// </summary>
        private Int64? m_lRelatedEventID;

        [DataMember]
        public Int64? lRelatedEventID
        {
            get { return m_lRelatedEventID; }
            set { m_lRelatedEventID = value; }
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
        /// dtCreateTime, dtQueueTime, dtSendDateTime and dtAckDateTime are separate nullable
        /// values; no order between them is enforced in this class.
        /// </summary>
        private DateTime? m_dtQueueTime;

        [DataMember]
        public DateTime? dtQueueTime
        {
            get { return m_dtQueueTime; }
            set { m_dtQueueTime = value; }
        }

        private IHDEnumPatientSource? m_ePatientSource;

        [DataMember]
        public IHDEnumPatientSource? ePatientSource
        {
            get { return m_ePatientSource; }
            set { m_ePatientSource = value; }
        }

        private String m_strPatientID;

        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private Int32? m_nVisitIDNO;

        [DataMember]
        public Int32? nVisitIDNO
        {
            get { return m_nVisitIDNO; }
            set { m_nVisitIDNO = value; }
        }

        private DateTime? m_dtVisitDate;

        [DataMember]
        public DateTime? dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        private String m_strPerformedBy;

        [DataMember]
        public String strPerformedBy
        {
            get { return m_strPerformedBy; }
            set { m_strPerformedBy = value; }
        }

        /// <summary>
        /// IHDEnumMsgHandleStatus is a different enum type from IHDEvtInfo's
        /// IHDEnumEvtHandleStatus, so a status cannot be assigned between the two records without
        /// an explicit conversion.
        /// </summary>
        private IHDEnumMsgHandleStatus? m_eMessageHandleStatus;

        [DataMember]
        public IHDEnumMsgHandleStatus? eMessageHandleStatus
        {
            get { return m_eMessageHandleStatus; }
            set { m_eMessageHandleStatus = value; }
        }

        private String m_strHandleResultDesc;

        [DataMember]
        public String strHandleResultDesc
        {
            get { return m_strHandleResultDesc; }
            set { m_strHandleResultDesc = value; }
        }

        /// <summary>
        /// Nullable counter: in C# nRetryTimes + 1 on a null value yields null, not 1, so a missing
        /// count must be handled before arithmetic.
        /// </summary>
        private Int32? m_nRetryTimes;

        [DataMember]
        public Int32? nRetryTimes
        {
            get { return m_nRetryTimes; }
            set { m_nRetryTimes = value; }
        }

        /// <summary>
        /// Nullable IHDEnumMsgRecordType; null is distinct from the enum's zero member.
        /// </summary>
        private IHDEnumMsgRecordType? m_eRecordType;

        [DataMember]
        public IHDEnumMsgRecordType? eRecordType
        {
            get { return m_eRecordType; }
            set { m_eRecordType = value; }
        }

        private String m_strMessageID;

        [DataMember]
        public String strMessageID
        {
            get { return m_strMessageID; }
            set { m_strMessageID = value; }
        }

        /// <summary>
        /// Int64 here, as on IHDEvtInfo, while IHDMsgEvtConfig and IHDAppInfo declare their
        /// nSerialNO as Int32.
        /// </summary>
        private Int64? m_lSerialNO;

        [DataMember]
        public Int64? lSerialNO
        {
            get { return m_lSerialNO; }
            set { m_lSerialNO = value; }
        }

        private DateTime? m_dtSendDateTime;

        [DataMember]
        public DateTime? dtSendDateTime
        {
            get { return m_dtSendDateTime; }
            set { m_dtSendDateTime = value; }
        }

        private DateTime? m_dtAckDateTime;

        [DataMember]
        public DateTime? dtAckDateTime
        {
            get { return m_dtAckDateTime; }
            set { m_dtAckDateTime = value; }
        }

        /// <summary>
        /// Int32, whereas strResultCode on IHDMsgRsltDict is a string.
        /// </summary>
        private Int32? m_nHandleResultcode;

        [DataMember]
        public Int32? nHandleResultcode
        {
            get { return m_nHandleResultcode; }
            set { m_nHandleResultcode = value; }
        }

        /// <summary>
        /// This and the next four members have the same names and types as on IHDAppInfo; this
        /// class only stores them and does not read them from there.
        /// </summary>
        private String m_strAppName;

        [DataMember]
        public String strAppName
        {
            get { return m_strAppName; }
            set { m_strAppName = value; }
        }

        private String m_strAppIP;

        [DataMember]
        public String strAppIP
        {
            get { return m_strAppIP; }
            set { m_strAppIP = value; }
        }

        private Int32? m_nAppPort;

        [DataMember]
        public Int32? nAppPort
        {
            get { return m_nAppPort; }
            set { m_nAppPort = value; }
        }

        private String m_strConfigName;

        [DataMember]
        public String strConfigName
        {
            get { return m_strConfigName; }
            set { m_strConfigName = value; }
        }

        /// <summary>
        /// Nullable Int32 with no unit or range applied in this class; null is kept apart from 0.
        /// </summary>
        private Int32? m_nTimeOut;

        [DataMember]
        public Int32? nTimeOut
        {
            get { return m_nTimeOut; }
            set { m_nTimeOut = value; }
        }

        /// <summary>
        /// 高度可用字段1
        /// </summary>
        private String m_strSubject1;

        /// <summary>
        /// Serialized in ordinal order like the other members, so strIndex1 and strIndex2 precede
        /// strSubject1 and strSubject2 in the output.
        /// </summary>
        [DataMember]
        public String strSubject1
        {
            get { return m_strSubject1; }
            set { m_strSubject1 = value; }
        }

        /// <summary>
        /// 高度可用字段1补充搜索条件
        /// </summary>
        private String m_strIndex1;

        [DataMember]
        public String strIndex1
        {
            get { return m_strIndex1; }
            set { m_strIndex1 = value; }
        }

        /// <summary>
        /// 高度可用字段2
        /// </summary>
        private String m_strSubject2;

        [DataMember]
        public String strSubject2
        {
            get { return m_strSubject2; }
            set { m_strSubject2 = value; }
        }

        /// <summary>
        /// 高度可用字段2补充搜索条件
        /// </summary>
        private String m_strIndex2;

        [DataMember]
        public String strIndex2
        {
            get { return m_strIndex2; }
            set { m_strIndex2 = value; }
        }

        #endregion

    }

}

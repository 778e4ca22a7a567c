/*
 * Holds one event record as a data contract: an event id and serial number, message, event and
 * control type strings, patient and visit members, a handling status with result text and time,
 * and two subject/index string pairs. Every member is nullable or a string, so any of them may be
 * absent, and each property only reads or assigns its private field with no validation. Only the
 * properties are serialized, by name and in ordinal name order after any base-class members, so
 * renaming one changes the serialized form.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDEvtInfo : IHDBaseInfo
    {
        #region Property

        /// <summary>
        /// Int64 and nullable; IHDMsgInfo.lRelatedEventID has the same type, so a value here can be
        /// assigned there without narrowing.
        /// </summary>
        private Int64? m_lEventID;

        [DataMember]
        public Int64? lEventID
        {
            get { return m_lEventID; }
            set { m_lEventID = value; }
        }

        /// <summary>
        /// This and the next two strings have the same names and types as on IHDMsgEvtConfig and
        /// IHDMsgInfo.
        /// </summary>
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

        private DateTime? m_dtCreateTime;

        [DataMember]
        public DateTime? dtCreateTime
        {
            get { return m_dtCreateTime; }
            set { m_dtCreateTime = value; }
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

        /// <summary>
        /// Int32 while lEventID and lSerialNO are Int64, so a visit number above Int32.MaxValue
        /// cannot be held here.
        /// </summary>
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
        /// Status, strHandleResultDesc and dtHandleTime are independent fields; nothing in this
        /// class keeps them consistent with one another.
        /// </summary>
        private IHDEnumEvtHandleStatus? m_eEventHandleStatus;

        [DataMember]
        public IHDEnumEvtHandleStatus? eEventHandleStatus
        {
            get { return m_eEventHandleStatus; }
            set { m_eEventHandleStatus = value; }
        }

        private String m_strHandleResultDesc;

        [DataMember]
        public String strHandleResultDesc
        {
            get { return m_strHandleResultDesc; }
            set { m_strHandleResultDesc = value; }
        }

        private Int64? m_lSerialNO;

        [DataMember]
        public Int64? lSerialNO
        {
            get { return m_lSerialNO; }
            set { m_lSerialNO = value; }
        }

        private DateTime? m_dtHandleTime;

        [DataMember]
        public DateTime? dtHandleTime
        {
            get { return m_dtHandleTime; }
            set { m_dtHandleTime = value; }
        }

        /// <summary>
        /// Subject/index pairs are free strings; in ordinal order strIndex1 and strIndex2 serialize
        /// before strSubject1 and strSubject2, not in the order declared.
        /// </summary>
        private String m_strSubject1;

        [DataMember]
        public String strSubject1
        {
            get { return m_strSubject1; }
            set { m_strSubject1 = value; }
        }

        private String m_strIndex1;

        [DataMember]
        public String strIndex1
        {
            get { return m_strIndex1; }
            set { m_strIndex1 = value; }
        }

        private String m_strSubject2;

        [DataMember]
        public String strSubject2
        {
            get { return m_strSubject2; }
            set { m_strSubject2 = value; }
        }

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

/*
 * Extends LANNEVELBaseInfo with a patient ID and three optional dates: a single recording date and
 * a From/To recording-date pair.
 */
using System;
using System.Data.Common;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class LANNEVELVitalSignsRecQry : LANNEVELBaseInfo
    {
        private string m_strPatientId;
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }

        /// <summary>
        /// The single date sits beside the From/To pair below. The class does not make the two
        /// forms exclusive, so both can be set at once.
        /// </summary>
        private DateTime? m_dtRecordingDate;
        [DataMember]
        public DateTime? dtRecordingDate { get { return m_dtRecordingDate; } set { m_dtRecordingDate = value; } }

        private DateTime? m_dtRecordingDateFrom;
        [DataMember]
        public DateTime? dtRecordingDateFrom { get { return m_dtRecordingDateFrom; } set { m_dtRecordingDateFrom = value; } }

        private DateTime? m_dtRecordingDateTo;
        [DataMember]
        public DateTime? dtRecordingDateTo { get { return m_dtRecordingDateTo; } set { m_dtRecordingDateTo = value; } }
    }
}

/*
 * Carries the filter for fetching critical nursing sheet entries: a patient ID, a visit number and
 * an optional time window. All four members are nullable DataMembers, so an unset one serializes
 * as null. The class does not check that dtStartTime comes before dtEndTime.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDCriticalNurseRecordSheetQry
    {
        private string m_strPatientID;
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private int? m_nVisitID;
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        private DateTime? m_dtStartTime;
        [DataMember]
        public DateTime? dtStartTime
        {
            get { return m_dtStartTime; }
            set { m_dtStartTime = value; }
        }

        private DateTime? m_dtEndTime;
        [DataMember]
        public DateTime? dtEndTime
        {
            get { return m_dtEndTime; }
            set { m_dtEndTime = value; }
        }
    }
}

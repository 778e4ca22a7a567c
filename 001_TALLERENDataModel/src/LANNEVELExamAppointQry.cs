/*
 * Groups exam-appointment criteria: patient ID, exam number, name and performer strings, a list of
 * exam classes, a result status list, and two optional date-time ranges, one for the scheduled
 * time and one for the exam time. Both collections are created on construction, so a freshly built
 * query exposes empty lists rather than null. Each range is a pair of independent nullable
 * DateTime values, so either end may stay null, and nothing here requires From to precede To.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 检查预约条件查询实体类 
    // ************************************************************
    [DataContract]
    public class LANNEVELExamAppointQry
    {
        private string m_strPatientID;
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        private string m_strExamNO;
        [DataMember]
        public string strExamNO { get { return m_strExamNO; } set { m_strExamNO = value; } }
        private string m_strName;
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }
        private string m_strPerformedBy;
        [DataMember]
        public string strPerformedBy { get { return m_strPerformedBy; } set { m_strPerformedBy = value; } }

        [DataMember]
        public List<string> strListExamClass { get { return m_strListExamClass; } set { m_strListExamClass = value; } }
        /// <summary>
        /// Empty on construction. A deserialized instance instead takes this member from the
        /// message, because DataContractSerializer does not run field initializers.
        /// </summary>
        private List<string> m_strListExamClass = new List<string>();

        [DataMember]
        public LANNEVELEnumResultStatusList eListResultStatus { get { return m_eListResultStatus; } set { m_eListResultStatus = value; } }
        private LANNEVELEnumResultStatusList m_eListResultStatus = new LANNEVELEnumResultStatusList();

        /// <summary>
        /// Lower bound of the scheduled window, paired with dtScheduledDateTimeTo below. For
        /// example, From 08:00 and To 12:00 of the same day describe one morning.
        /// </summary>
        private DateTime? m_dtScheduledDateTimeFrom;
        [DataMember]
        public DateTime? dtScheduledDateTimeFrom { get { return m_dtScheduledDateTimeFrom; } set { m_dtScheduledDateTimeFrom = value; } }
        private DateTime? m_dtScheduledDateTimeTo;
        [DataMember]
        public DateTime? dtScheduledDateTimeTo { get { return m_dtScheduledDateTimeTo; } set { m_dtScheduledDateTimeTo = value; } }
        /// <summary>
        /// A second, separate range for the exam time. It can be set together with the scheduled
        /// range or without it.
        /// </summary>
        private DateTime? m_dtExamDateTimeFrom;
        [DataMember]
        public DateTime? dtExamDateTimeFrom { get { return m_dtExamDateTimeFrom; } set { m_dtExamDateTimeFrom = value; } }
        private DateTime? m_dtExamDateTimeTo;
        [DataMember]
        public DateTime? dtExamDateTimeTo { get { return m_dtExamDateTimeTo; } set { m_dtExamDateTimeTo = value; } }
    }
}

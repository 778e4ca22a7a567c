/*
 * Describes exam-order criteria: a performer, an optional request date-time range, three list
 * members (result status, charge indicator, patient source), and patient ID, exam number and name
 * strings. Each list member is created by a field initializer, so a new instance returns non-null
 * lists. The nullable dates let a caller send only one end of the range. All members serialize
 * under their property names.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 医技检查查询实体类 
    // ************************************************************
    [DataContract]
    public class LANNEVELExamOrderQry
    {
        private string m_strPerformedBy;
        [DataMember]
        public string strPerformedBy { get { return m_strPerformedBy; } set { m_strPerformedBy = value; } }

        /// <summary>
        /// The From and To values are independent nullables. For example, setting only
        /// dtReqDateTimeFrom sends a lower bound with a nil upper bound.
        /// </summary>
        private DateTime? m_dtReqDateTimeFrom;
        [DataMember]
        public DateTime? dtReqDateTimeFrom { get { return m_dtReqDateTimeFrom; } set { m_dtReqDateTimeFrom = value; } }

        private DateTime? m_dtReqDateTimeTo;
        [DataMember]
        public DateTime? dtReqDateTimeTo { get { return m_dtReqDateTimeTo; } set { m_dtReqDateTimeTo = value; } }

        /// <summary>
        /// This list field and the two below are non-null only because of their initializers, which
        /// run on construction but not during DataContractSerializer deserialization.
        /// </summary>
        private LANNEVELEnumResultStatusList m_eListResultStatus = new LANNEVELEnumResultStatusList();
        [DataMember]
        public LANNEVELEnumResultStatusList eListResultStatus { get { return m_eListResultStatus; } set { m_eListResultStatus = value; } }

        private LANNEVELEnumChargeIndicatorList m_eListChargeIndicator = new LANNEVELEnumChargeIndicatorList();
        [DataMember]
        public LANNEVELEnumChargeIndicatorList eListChargeIndicator { get { return m_eListChargeIndicator; } set { m_eListChargeIndicator = value; } }

        private LANNEVELEnumPatientSourceList m_eListPatientSource = new LANNEVELEnumPatientSourceList();
        [DataMember]
        public LANNEVELEnumPatientSourceList eListPatientSource { get { return m_eListPatientSource; } set { m_eListPatientSource = value; } }

        private string m_strPatientID;
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }

        private string m_strExamNO;
        [DataMember]
        public string strExamNO { get { return m_strExamNO; } set { m_strExamNO = value; } }

        private string m_strName;
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }
    }
}

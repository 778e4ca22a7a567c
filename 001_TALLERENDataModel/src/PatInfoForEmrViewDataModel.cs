/*
 * Defines two patient-list queries that both extend LANNEVELBaseInfo. LANNEVELOutPatInfoQry
 * carries department codes, an optional discharge date range, a name, a patient ID and an optional
 * diagnosis type. LANNEVELInPatInfoQry carries department codes, an optional admission date range
 * and a ward code. Each class creates its own department code list empty at construction.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 门诊病人信息查询实体类 
    // ************************************************************
    [DataContract]
    public class LANNEVELOutPatInfoQry:LANNEVELBaseInfo
    {
        /// <summary>
        /// Empty list on construction, so codes can be added without first assigning a list. Each
        /// instance gets a separate list.
        /// </summary>
        private List<string> m_strListDeptCode = new List<string>();
        [DataMember]
        public List<string> strListDeptCode { get { return m_strListDeptCode; } set { m_strListDeptCode = value; } }

        /// <summary>
        /// This outpatient query bounds by discharge time, while the inpatient query below bounds
        /// by admission time. The upper bound here is spelled To with a capital T.
        /// </summary>
        private DateTime? m_dtDischargeDateTimeFrom;
        [DataMember]
        public DateTime? dtDischargeDateTimeFrom { get { return m_dtDischargeDateTimeFrom; } set { m_dtDischargeDateTimeFrom = value; } }

        private DateTime? m_dtDischargeDateTimeTo;
        [DataMember]
        public DateTime? dtDischargeDateTimeTo { get { return m_dtDischargeDateTimeTo; } set { m_dtDischargeDateTimeTo = value; } }

        private string m_strName;
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }

        private string m_strPatientId;
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }

        /// <summary>
        /// Nullable enum, so null stands for "no diagnosis type", distinct from any defined
        /// LANNEVELEnumDiagnosisType value.
        /// </summary>
        private LANNEVELEnumDiagnosisType? m_eDiagnosisType;
        [DataMember]
        public LANNEVELEnumDiagnosisType? eDiagnosisType { get { return m_eDiagnosisType; } set { m_eDiagnosisType = value; } }

    }

    // ************************************************************
    // **** 2. 住院病人信息查询实体类 
    // ************************************************************
    [DataContract]
    public class LANNEVELInPatInfoQry : LANNEVELBaseInfo
    {
        /// <summary>
        /// Independent of the outpatient list above. A new LANNEVELInPatInfoQry gets its own empty
        /// list.
        /// </summary>
        private List<string> m_strListDeptCode = new List<string>();
        [DataMember]
        public List<string> strListDeptCode { get { return m_strListDeptCode; } set {m_strListDeptCode = value; } }

        private DateTime? m_dtAdmissionDateTimeFrom;
        [DataMember]
        public DateTime? dtAdmissionDateTimeFrom { get { return m_dtAdmissionDateTimeFrom; } set { m_dtAdmissionDateTimeFrom = value; } }

        private DateTime? m_dtAdmissionDateTimeTo;
        [DataMember]
        public DateTime? dtAdmissionDateTimeTo { get { return m_dtAdmissionDateTimeTo; } set { m_dtAdmissionDateTimeTo = value; } }

        /// <summary>
        /// The ward code is a single string, not a list, unlike the department codes above.
        /// </summary>
        private string m_strWardCode;
        [DataMember]
        public string strWardCode { get { return m_strWardCode; } set { m_strWardCode = value; } }
    }
}

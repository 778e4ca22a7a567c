/*
 * Extends LANNEVELBaseInfo with a list of department codes, an optional registering date range and
 * a patient ID, each serialized under its property name.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.Serialization;


namespace TALLEREN.DataModel
{
    [DataContract]
    public class LANNEVELWaitBedPatsQry : LANNEVELBaseInfo
    {
        /// <summary>
        /// Starts as an empty list on construction, so a caller can Add codes directly. For
        /// example, two Add calls give a two-element list that serializes as two string items.
        /// </summary>
        private List<string> m_strListDeptCode = new List<string>();
        [DataMember]
        public List<string> strListDeptCode { get { return m_strListDeptCode; } set { m_strListDeptCode = value; } }

        private DateTime? m_dtRegisteringDateFrom;
        [DataMember]
        public DateTime? dtRegisteringDateFrom { get { return m_dtRegisteringDateFrom; } set { m_dtRegisteringDateFrom = value; } }

        private DateTime? m_dtRegisteringDateTo;
        [DataMember]
        public DateTime? dtRegisteringDateTo { get { return m_dtRegisteringDateTo; } set { m_dtRegisteringDateTo = value; } }

        private string m_strPatientId;
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }
    }
}

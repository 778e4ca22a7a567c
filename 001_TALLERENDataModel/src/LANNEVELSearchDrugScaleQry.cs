/*
 * Holds drug-scale search criteria: a department code, an optional date range, two optional
 * integer switches, and an optional enum choosing outpatient or inpatient. All six members are
 * reference or nullable types, so any of them can be left unset.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class LANNEVELSearchDrugScaleQry
    {
        private string m_strDeptCode;
        private DateTime? m_dtStartDate;
        private DateTime? m_dtEndDate;
        /// <summary>
        /// Kept as int? rather than bool or enum, so any integer or null passes through unchanged.
        /// Their permitted values are not fixed here.
        /// </summary>
        private int? m_nHasXiZuo;
        private int? m_nSearchDeptOrDoctor;
        private LANNEVELEnumDeptOutpOrInp? m_eOutpOrInp;

        [DataMember]
        public string strDeptCode { get { return m_strDeptCode; } set { m_strDeptCode = value; } }
        [DataMember]
        public DateTime? dtStartDate { get { return m_dtStartDate; } set { m_dtStartDate = value; } }
        [DataMember]
        public DateTime? dtEndDate { get { return m_dtEndDate; } set { m_dtEndDate = value; } }
        [DataMember]
        public int? nHasXiZuo { get { return m_nHasXiZuo; } set { m_nHasXiZuo = value; } }
        [DataMember]
        public int? nSearchDeptOrDoctor { get { return m_nSearchDeptOrDoctor; } set { m_nSearchDeptOrDoctor = value; } }
        [DataMember]
        public LANNEVELEnumDeptOutpOrInp? eOutpOrInp { get { return m_eOutpOrInp; } set { m_eOutpOrInp = value; } }
    }
}

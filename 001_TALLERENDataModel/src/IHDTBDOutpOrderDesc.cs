/*
 * Describes one outpatient order header: the visit date and number, patient id, prescription
 * indicator, ordering department and doctor, receipt number, outpatient id, operator number, a
 * flag string and a visit id. Each member is a data-member property over a private field.
 * IHDTBDOutpOrderDescList gathers these headers as a collection data contract.
 */
using System;
using i4 = System.Int32;

namespace TALLEREN.DataModel
{
    ///	<summary>
    ///	一般门诊医嘱描述Model
    ///	</summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDTBDOutpOrderDesc : IHDBaseInfo
    {
        /// <summary>
        /// Unlike the other date and numeric members, dtVisitDate and nVisitNO are not nullable. An
        /// unset object reports DateTime.MinValue and 0 for them and still serializes those values,
        /// so an unset value cannot be told apart from a real zero.
        /// </summary>
        private DateTime m_dtVisitDate;
        private i4 m_nVisitNO;
        private string m_strPatientID;
        /// <summary>
        /// The other numeric fields are nullable Int32. They default to no value and can be sent
        /// empty.
        /// </summary>
        private Nullable<i4> m_nPrescIndicator;
        private string m_strOrderedByDept;
        private string m_strOrderedByDoctor;
        private string m_strRcptNo;
        private Nullable<i4> m_nOutpID;
        private string m_strOperatorNo;
        private string m_strWFlag;
        /// <summary>
        /// nVisitNO and nVisitID are separate fields with different nullability. Neither one is
        /// derived from the other.
        /// </summary>
        private Nullable<i4> m_nVisitID;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public i4 nVisitNO
        {
            get { return m_nVisitNO; }
            set { m_nVisitNO = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<i4> nPrescIndicator
        {
            get { return m_nPrescIndicator; }
            set { m_nPrescIndicator = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOrderedByDept
        {
            get { return m_strOrderedByDept; }
            set { m_strOrderedByDept = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOrderedByDoctor
        {
            get { return m_strOrderedByDoctor; }
            set { m_strOrderedByDoctor = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strRcptNo
        {
            get { return m_strRcptNo; }
            set { m_strRcptNo = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<i4> nOutpID
        {
            get { return m_nOutpID; }
            set { m_nOutpID = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOperatorNo
        {
            get { return m_strOperatorNo; }
            set { m_strOperatorNo = value; }
        }

        /// <summary>
        /// strWFlag is a free string, and no values for it are defined here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strWFlag
        {
            get { return m_strWFlag; }
            set { m_strWFlag = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<i4> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

    }

    /// <summary>
    /// 一般门诊医嘱描述List
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDTBDOutpOrderDescList : IHDList<IHDTBDOutpOrderDesc>
    {

    }
}

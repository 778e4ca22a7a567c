/*
 * Holds one cost line for a patient: the patient, the billed item with its spec, unit and amount,
 * the cost and charge values, the billing time, and operator and user fields. It has no base
 * class, so only the members declared here form the contract. The collection type at the bottom
 * sends many lines at once.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDDeptCosts  
    {
        private string m_strPatientID;

        [DataMember()]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// The admission number is a string here, while IHDInpPatInfo holds it as int?. Moving a
        /// value between the two needs a conversion, and a non-numeric string will not fit the
        /// other.
        /// </summary>
        private string m_strInpNo;

        [DataMember()]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }
        private string m_strName;
        [DataMember()]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        private string m_strItemName;

        [DataMember()]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }

        private string m_strItemSpec;

        [DataMember()]
        public string strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }

        private string m_strUnits;

        [DataMember()]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }

        /// <summary>
        /// dAmount, dCosts and dCharges are independent stored values, and no property derives one
        /// from another, so whatever fills them must keep them consistent.
        /// </summary>
        private double? m_dAmount;

        [DataMember()]
        public double? dAmount
        {
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }

        private double? m_dCosts;

        [DataMember()]
        public double? dCosts
        {
            get { return m_dCosts; }
            set { m_dCosts = value; }
        }

        private double? m_dCharges;

        [DataMember()]
        public double? dCharges
        {
            get { return m_dCharges; }
            set { m_dCharges = value; }
        }

        /// <summary>
        /// Nullable, so a line with no billing time serializes as nil rather than as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? m_dtBillingDateTime;

        [DataMember()]
        public DateTime? dtBillingDateTime
        {
            get { return m_dtBillingDateTime; }
            set { m_dtBillingDateTime = value; }
        }

        private string m_strOperatorNo;

        [DataMember()]
        public string strOperatorNo
        {
            get { return m_strOperatorNo; }
            set { m_strOperatorNo = value; }
        }

        private string m_strRectNo;

        [DataMember()]
        public string strRectNo
        {
            get { return m_strRectNo; }
            set { m_strRectNo = value; }
        }

        private string m_strUserName;

        [DataMember()]
        public string strUserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }
 
        private DateTime? m_dtDateOfBirth;
        [DataMember()]
        public DateTime? dtDateOfBirth
        {
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }
    }
    [CollectionDataContract()]
    public class IHDDeptCostsList : IHDList<IHDDeptCosts>
    {
    }
}

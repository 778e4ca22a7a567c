/*
 * Defines IHDOutpatientInfo, a serializable record of one outpatient visit. It holds the doctor,
 * visit date and number, patient ID, name and demographics, charge, insurance and clinic types,
 * departments, serial number, registration date and unit name. Each property only stores and
 * returns its field, so no value is derived from another.
 */
using System;

using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// This file declares no list class for this type, unlike the other data-contract files in the
    /// project.
    /// </summary>
    [DataContract]
    public class IHDOutpatientInfo : IHDBaseInfo
    {
        private string m_strDoctor;
        [DataMember]
        public string strDoctor
        {
            get
            {
                return this.m_strDoctor;
            }
            set
            {
                this.m_strDoctor = value;
            }
        }

        private DateTime? m_dtVisitDate;
        [DataMember]
        public DateTime? dtVisitDate
        {
            get
            {
                return this.m_dtVisitDate;
            }
            set
            {
                this.m_dtVisitDate = value;
            }
        }

        private int? m_nVisitNo;
        [DataMember]
        public int? nVisitNo
        {
            get
            {
                return this.m_nVisitNo;
            }
            set
            {
                this.m_nVisitNo = value;
            }
        }

        /// <summary>
        /// Spelled strPatientId here but strPatientID in IHDOperation and IHDClinicItem. Member
        /// names are case-sensitive, so the elements do not match across these contracts.
        /// </summary>
        private string m_strPatientId;
        [DataMember]
        public string strPatientId
        {
            get
            {
                return this.m_strPatientId;
            }
            set
            {
                this.m_strPatientId = value;
            }
        }

        private string m_strName;
        [DataMember]
        public string strName
        {
            get
            {
                return this.m_strName;
            }
            set
            {
                this.m_strName = value;
            }
        }

        private string m_strIdentity;
        [DataMember]
        public string strIdentity
        {
            get
            {
                return this.m_strIdentity;
            }
            set
            {
                this.m_strIdentity = value;
            }
        }

        private string m_strChargeType;
        [DataMember]
        public string strChargeType
        {
            get
            {
                return this.m_strChargeType;
            }
            set
            {
                this.m_strChargeType = value;
            }
        }

        /// <summary>
        /// nAge is stored as given rather than computed from a birth date or dtVisitDate, so it
        /// does not change as time passes.
        /// </summary>
        private int? m_nAge;
        [DataMember]
        public int? nAge
        {
            get
            {
                return this.m_nAge;
            }
            set
            {
                this.m_nAge = value;
            }
        }

        /// <summary>
        /// strSex is a free string, not an enum, so any text is accepted.
        /// </summary>
        private string m_strSex;
        [DataMember]
        public string strSex
        {
            get
            {
                return this.m_strSex;
            }
            set
            {
                this.m_strSex = value;
            }
        }

        private string m_strInsuranceType;
        [DataMember]
        public string strInsuranceType
        {
            get
            {
                return this.m_strInsuranceType;
            }
            set
            {
                this.m_strInsuranceType = value;
            }
        }

        private string m_strClinicType;
        [DataMember]
        public string strClinicType
        {
            get
            {
                return this.m_strClinicType;
            }
            set
            {
                this.m_strClinicType = value;
            }
        }

        /// <summary>
        /// strDeptName and strVisitDept are separate fields; neither is looked up from the other
        /// here.
        /// </summary>
        private string m_strDeptName;
        [DataMember]
        public string strDeptName
        {
            get
            {
                return this.m_strDeptName;
            }
            set
            {
                this.m_strDeptName = value;
            }
        }

        private string m_strVisitDept;
        [DataMember]
        public string strVisitDept
        {
            get
            {
                return this.m_strVisitDept;
            }
            set
            {
                this.m_strVisitDept = value;
            }
        }

        /// <summary>
        /// nSerialNo and nVisitNo are independent nullable ints, and nothing checks either for
        /// uniqueness.
        /// </summary>
        private int? m_nSerialNo;
        [DataMember]
        public int? nSerialNo
        {
            get
            {
                return this.m_nSerialNo;
            }
            set
            {
                this.m_nSerialNo = value;
            }
        }

        /// <summary>
        /// dtRegisteringDate is not compared with dtVisitDate, so a registration later than the
        /// visit is stored as given.
        /// </summary>
        private DateTime? m_dtRegisteringDate;
        [DataMember]
        public DateTime? dtRegisteringDate
        {
            get
            {
                return this.m_dtRegisteringDate;
            }
            set
            {
                this.m_dtRegisteringDate = value;
            }
        }

        private string m_strUnitName;

        [DataMember]
        public string strUnitName
        {
            get
            {
                return this.m_strUnitName;
            }
            set
            {
                this.m_strUnitName = value;
            }
        }
    }
}

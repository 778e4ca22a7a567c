/*
 * Holds one master record as a data contract. It carries a serial number, a date, rank and ward
 * codes, a description and a set of patient counts. It also has three nurse slots, each with its
 * own date, a charge nurse, a sign indicator and six generic text slots. IHDDeliverRank pairs one
 * of these with its list of IHDDeliverRankItems rows. Most counts are strings while two are
 * nullable ints, so code that totals them must parse the strings and handle null, empty or
 * non-numeric text. No member validates its input or derives one value from another.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 体温单交款主记录表
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDDeliverRankMaster : IHDBaseInfo
    {
        #region Fields

        /// <summary>
        /// Serialized under the name strRankDiscription exactly as spelled, so clients must use
        /// that name.
        /// </summary>
        private string m_strRankDiscription;
        /// <summary>
        /// Nullable long, so null and 0 are distinct; code that treats a missing number as zero has
        /// to do so itself.
        /// </summary>
        private Nullable<long> m_lSerialNo;
        /// <summary>
        /// Separate from the three numbered deliver dates further down; no rule here orders them or
        /// relates them to this one.
        /// </summary>
        private Nullable<System.DateTime> m_dtDeliverDate;
        /// <summary>
        /// Rank and ward codes are plain strings with no lookup, so an unknown code is stored as
        /// is.
        /// </summary>
        private string m_strRankCode;
        private string m_strWardCode;
        /// <summary>
        /// This count is a string while the next one is a nullable int. For example, a first-level
        /// value of "3" and a second-level value of 2 only add up to 5 after int.Parse or TryParse
        /// on the string.
        /// </summary>
        private string m_strFirstLevelNurseNum;
        private Nullable<int> m_nSecondLevelNurseNum;
        /// <summary>
        /// The total and the counts after it are strings. Nothing here keeps the total equal to the
        /// sum of the others, and strNowTotalNum further down is a separate value.
        /// </summary>
        private string m_strTotalNum;
        private string m_strAdmissionNum;
        private string m_strDischargeNum;
        private string m_strTransferdFromNum;
        private string m_strTransferdToNum;
        private string m_strDiedNum;
        private string m_strOperationNum;
        private string m_strCriticalCondNum;
        /// <summary>
        /// Typed as a nullable int like nSecondLevelNurseNum, so the serializer expects a number or
        /// nil here but text for the string counts around it.
        /// </summary>
        private Nullable<int> m_nSeriousCondNum;
        /// <summary>
        /// The three nurse slots pair by position with the three deliver dates below. The class
        /// does not require a date when a name is set, or a name when a date is set.
        /// </summary>
        private string m_strFirstNurse;
        private string m_strSecondNurse;
        private string m_strThirdNurse;
        private Nullable<System.DateTime> m_dtFirstDeliverDate;
        private Nullable<System.DateTime> m_dtSecondDeliverDate;
        private Nullable<System.DateTime> m_dtThirdDeliverDate;
        /// <summary>
        /// Kept apart from the three numbered nurse slots; setting it changes none of them.
        /// </summary>
        private string m_strChargeNurse;
        /// <summary>
        /// Nullable int with no fixed set of values in this class; null is distinct from 0.
        /// </summary>
        private Nullable<int> m_nSignIndicator;
        /// <summary>
        /// More string counts; like the ones above, they are stored as given and may be null, empty
        /// or non-numeric.
        /// </summary>
        private string m_strChildbirthNum;
        private string m_strSpecialNurseNum;
        private string m_strOrderOperationNum;
        private string m_strMilitaryNum;
        /// <summary>
        /// Not computed from the total or from the admission, discharge and transfer counts; it
        /// holds whatever the caller assigns.
        /// </summary>
        private string m_strNowTotalNum;
        /// <summary>
        /// Six generic string slots whose meaning is not fixed in this class; how they are used
        /// depends on the code that fills and reads them.
        /// </summary>
        private string m_strSpecialAccount1;
        private string m_strSpecialAccount2;
        private string m_strSpecialAccount3;
        private string m_strSpecialAccount4;
        private string m_strSpecialAccount5;
        private string m_strSpecialAccount6;

        #endregion

        #region Properties

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strRankDiscription
        {
            // No Order is set on these attributes, so the data-contract serializer writes the
            // members in alphabetical order rather than declaration order. This matters to any
            // client that reads the members by position.
            set { this.m_strRankDiscription = value; }
            get { return this.m_strRankDiscription; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<long> lSerialNo
        {
            set { this.m_lSerialNo = value; }
            get { return this.m_lSerialNo; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<System.DateTime> dtDeliverDate
        {
            set { this.m_dtDeliverDate = value; }
            get { return this.m_dtDeliverDate; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strRankCode
        {
            set { this.m_strRankCode = value; }
            get { return this.m_strRankCode; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strWardCode
        {
            set { this.m_strWardCode = value; }
            get { return this.m_strWardCode; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strFirstLevelNurseNum
        {
            set { this.m_strFirstLevelNurseNum = value; }
            get { return this.m_strFirstLevelNurseNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nSecondLevelNurseNum
        {
            set { this.m_nSecondLevelNurseNum = value; }
            get { return this.m_nSecondLevelNurseNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strTotalNum
        {
            set { this.m_strTotalNum = value; }
            get { return this.m_strTotalNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strAdmissionNum
        {
            set { this.m_strAdmissionNum = value; }
            get { return this.m_strAdmissionNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDischargeNum
        {
            set { this.m_strDischargeNum = value; }
            get { return this.m_strDischargeNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strTransferdFromNum
        {
            set { this.m_strTransferdFromNum = value; }
            get { return this.m_strTransferdFromNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strTransferdToNum
        {
            set { this.m_strTransferdToNum = value; }
            get { return this.m_strTransferdToNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDiedNum
        {
            set { this.m_strDiedNum = value; }
            get { return this.m_strDiedNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strOperationNum
        {
            set { this.m_strOperationNum = value; }
            get { return this.m_strOperationNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strCriticalCondNum
        {
            set { this.m_strCriticalCondNum = value; }
            get { return this.m_strCriticalCondNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nSeriousCondNum
        {
            set { this.m_nSeriousCondNum = value; }
            get { return this.m_nSeriousCondNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strFirstNurse
        {
            set { this.m_strFirstNurse = value; }
            get { return this.m_strFirstNurse; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strSecondNurse
        {
            set { this.m_strSecondNurse = value; }
            get { return this.m_strSecondNurse; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strThirdNurse
        {
            set { this.m_strThirdNurse = value; }
            get { return this.m_strThirdNurse; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<System.DateTime> dtFirstDeliverDate
        {
            set { this.m_dtFirstDeliverDate = value; }
            get { return this.m_dtFirstDeliverDate; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<System.DateTime> dtSecondDeliverDate
        {
            set { this.m_dtSecondDeliverDate = value; }
            get { return this.m_dtSecondDeliverDate; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<System.DateTime> dtThirdDeliverDate
        {
            set { this.m_dtThirdDeliverDate = value; }
            get { return this.m_dtThirdDeliverDate; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strChargeNurse
        {
            set { this.m_strChargeNurse = value; }
            get { return this.m_strChargeNurse; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nSignIndicator
        {
            set { this.m_nSignIndicator = value; }
            get { return this.m_nSignIndicator; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strChildbirthNum
        {
            set { this.m_strChildbirthNum = value; }
            get { return this.m_strChildbirthNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strSpecialNurseNum
        {
            set { this.m_strSpecialNurseNum = value; }
            get { return this.m_strSpecialNurseNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strOrderOperationNum
        {
            set { this.m_strOrderOperationNum = value; }
            get { return this.m_strOrderOperationNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strMilitaryNum
        {
            set { this.m_strMilitaryNum = value; }
            get { return this.m_strMilitaryNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strNowTotalNum
        {
            set { this.m_strNowTotalNum = value; }
            get { return this.m_strNowTotalNum; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strSpecialAccount1
        {
            set { this.m_strSpecialAccount1 = value; }
            get { return this.m_strSpecialAccount1; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strSpecialAccount2
        {
            set { this.m_strSpecialAccount2 = value; }
            get { return this.m_strSpecialAccount2; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strSpecialAccount3
        {
            set { this.m_strSpecialAccount3 = value; }
            get { return this.m_strSpecialAccount3; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strSpecialAccount4
        {
            set { this.m_strSpecialAccount4 = value; }
            get { return this.m_strSpecialAccount4; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strSpecialAccount5
        {
            set { this.m_strSpecialAccount5 = value; }
            get { return this.m_strSpecialAccount5; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strSpecialAccount6
        {
            // Last member. Like the others it is a plain pass-through, so adding another slot
            // takes a new field, a new property and a DataMember attribute.
            set { this.m_strSpecialAccount6 = value; }
            get { return this.m_strSpecialAccount6; }
        }

        #endregion
    }
}

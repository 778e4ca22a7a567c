/*
 * Holds a temporary in-hospital prescription header with its item lines in clsListPrescItemTemp.
 * The header covers the prescription date, number, dispensary, patient and charge details, cost,
 * payments, the ordering, prescribing and entering staff, queue and status. The header and its
 * items travel as one data contract, so serializing a header also serializes every item in its
 * list. Two collection types follow, one for IHDInHosPresc items and one for these temporary
 * headers.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDInHosPrescTemp : IHDBaseInfo
    {
        private DateTime? m_dtPrescDate;

        [DataMember]
        public DateTime? dtPrescDate
        {
            get { return m_dtPrescDate; }
            set { m_dtPrescDate = value; }
        }

        private int? m_nPrescNo;

        [DataMember]
        public int? nPrescNo
        {
            get { return m_nPrescNo; }
            set { m_nPrescNo = value; }
        }

        private string m_strDispensaryCode;

        [DataMember]
        public string strDispensaryCode
        {
            get { return m_strDispensaryCode; }
            set { m_strDispensaryCode = value; }
        }

        private string m_strPatientId;

        [DataMember]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }

        private string m_strName;

        [DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        private string m_strNamePhonetic;

        [DataMember]
        public string strNamePhonetic
        {
            get { return m_strNamePhonetic; }
            set { m_strNamePhonetic = value; }
        }

        private string m_strIdentity;

        [DataMember]
        public string strIdentity
        {
            get { return m_strIdentity; }
            set { m_strIdentity = value; }
        }

        private string m_strChargeType;

        [DataMember]
        public string strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }

        private string m_strUnitInContract;

        [DataMember]
        public string strUnitInContract
        {
            get { return m_strUnitInContract; }
            set { m_strUnitInContract = value; }
        }

        /// <summary>
        /// nPrescType, nPrescSource, nRepetition and nStatus are plain nullable ints with no range
        /// checks, so any integer or null is stored as given.
        /// </summary>
        private int? m_nPrescType;

        [DataMember]
        public int? nPrescType
        {
            get { return m_nPrescType; }
            set { m_nPrescType = value; }
        }

        private string m_strPrescAttr;

        [DataMember]
        public string strPrescAttr
        {
            get { return m_strPrescAttr; }
            set { m_strPrescAttr = value; }
        }

        private int? m_nPrescSource;

        [DataMember]
        public int? nPrescSource
        {
            get { return m_nPrescSource; }
            set { m_nPrescSource = value; }
        }

        private int? m_nRepetition;

        [DataMember]
        public int? nRepetition
        {
            get { return m_nRepetition; }
            set { m_nRepetition = value; }
        }

        /// <summary>
        /// dCost and dPayMents are stored independently and neither is computed from the item
        /// lines, so adding or removing items leaves them unchanged until a caller updates them.
        /// </summary>
        private double? m_dCost;

        [DataMember]
        public double? dCost
        {
            get { return m_dCost; }
            set { m_dCost = value; }
        }
        private double? m_dPayMents;

        [DataMember]
        public double? dPayMents
        {
            get { return m_dPayMents; }
            set { m_dPayMents = value; }
        }
        private string m_strOrderedBy;

        [DataMember]
        public string strOrderedBy
        {
            get { return m_strOrderedBy; }
            set { m_strOrderedBy = value; }
        }

        private string m_strPrescribedBy;

        [DataMember]
        public string strPrescribedBy
        {
            get { return m_strPrescribedBy; }
            set { m_strPrescribedBy = value; }
        }

        private string m_strEnteredBy;

        [DataMember]
        public string strEnteredBy
        {
            get { return m_strEnteredBy; }
            set { m_strEnteredBy = value; }
        }

        private string m_strQueueId;

        [DataMember]
        public string strQueueId
        {
            get { return m_strQueueId; }
            set { m_strQueueId = value; }
        }

        private int? m_nStatus;

        [DataMember]
        public int? nStatus
        {
            get { return m_nStatus; }
            set { m_nStatus = value; }
        }

        /// <summary>
        /// The setter replaces the whole list and accepts null, so code that adds items through
        /// this property cannot assume the list exists after another caller or a message has set
        /// it.
        /// </summary>
        [DataMember]
        public IHDInHosPrescItemTempList clsListPrescItemTemp
        {
            get { return m_clsListPrescItemTemp; }
            set { m_clsListPrescItemTemp = value; }
        }

        /// <summary>
        /// The initializer gives a newly constructed header an empty list. DataContractSerializer
        /// does not run constructors or field initializers when it deserializes, so a received
        /// header whose message omits this member has a null list.
        /// </summary>
        private IHDInHosPrescItemTempList m_clsListPrescItemTemp = new IHDInHosPrescItemTempList();


 
    }
    /// <summary>
    /// A collection contract for IHDInHosPresc items. It sits in this file but serializes those
    /// items, not IHDInHosPrescTemp.
    /// </summary>
    [CollectionDataContract()]
    public class IHDInHosPrescList : IHDList<IHDInHosPresc>
    {
    }
    /// <summary>
    /// Serializes as a sequence of IHDInHosPrescTemp headers, each carrying its own nested item
    /// list.
    /// </summary>
    [CollectionDataContract()]
    public class IHDInHosPrescTempList : IHDList<IHDInHosPrescTemp>
    {
    }

}

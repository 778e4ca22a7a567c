/*
 * Defines a serializable entry on a critical-care nursing sheet, along with a list type for
 * sending many entries together. An entry holds patient and visit keys, record and sign times,
 * vital signs, consciousness and pupil observations, intake and output amounts with cumulative
 * totals, oxygen, treatment text, and user fields. Each public property is a DataMember over a
 * private backing field, so the properties, not the fields, form the serialized contract. No
 * property checks or converts what it is given. Numbers and times are nullable, so null marks a
 * blank entry and stays distinct from zero.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDCriticalNurseRecord : IHDBaseInfo
    {
        /// <summary>
        /// A single nullable character, so a status code longer than one character cannot be stored
        /// here.
        /// </summary>
        private char? m_chStatus;
        [DataMember]
        public char? chStatus
        {
            get { return m_chStatus; }
            set { m_chStatus = value; }
        }

        /// <summary>
        /// Kept apart from dtRecordTime, and nothing ties the two together. The sign time may be
        /// earlier, later or null independently of the record time.
        /// </summary>
        private DateTime? m_dtSignTime;
        [DataMember]
        public DateTime? dtSignTime
        {
            get { return m_dtSignTime; }
            set { m_dtSignTime = value; }
        }

        /// <summary>
        /// strOtherUser and dtOtherTime are paired only by name. The class does not require both to
        /// be set together.
        /// </summary>
        private string m_strOtherUser;
        [DataMember]
        public string strOtherUser
        {
            get { return m_strOtherUser; }
            set { m_strOtherUser = value; }
        }

        private DateTime? m_dtOtherTime;
        [DataMember]
        public DateTime? dtOtherTime
        {
            get { return m_dtOtherTime; }
            set { m_dtOtherTime = value; }
        }

        /// <summary>
        /// A nullable 64-bit number, unlike the int? visit and order numbers. Values beyond the int
        /// range fit here but not in those members.
        /// </summary>
        private long? m_lSerialNo;
        [DataMember]
        public long? lSerialNo
        {
            get { return m_lSerialNo; }
            set { m_lSerialNo = value; }
        }

        private string m_strPatientID;
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        /// <summary>
        /// Together with strPatientID, this names the visit the entry belongs to.
        /// IHDCriticalNurseRecordSheetQry carries the same two members with the same names and
        /// types.
        /// </summary>
        private int? m_nVisitID;
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        private DateTime? m_dtRecordTime;
        [DataMember]
        public DateTime? dtRecordTime
        {
            get { return m_dtRecordTime; }
            set { m_dtRecordTime = value; }
        }

        private double? m_dTemperature;
        [DataMember]
        public double? dTemperature
        {
            get { return m_dTemperature; }
            set { m_dTemperature = value; }
        }

        private double? m_dPulse;
        [DataMember]
        public double? dPulse
        {
            get { return m_dPulse; }
            set { m_dPulse = value; }
        }

        /// <summary>
        /// Respiration is held as text while pulse and heart rate are doubles. This value gets no
        /// numeric typing, so it may carry non-numeric entries.
        /// </summary>
        private string m_strRespire;
        [DataMember]
        public string strRespire
        {
            get { return m_strRespire; }
            set { m_strRespire = value; }
        }

        private double? m_dHeartRate;
        [DataMember]
        public double? dHeartRate
        {
            get { return m_dHeartRate; }
            set { m_dHeartRate = value; }
        }

        /// <summary>
        /// The high and low readings are independent nullable doubles. Nothing checks that high
        /// exceeds low, so a pair like 80 high and 120 low is stored as given.
        /// </summary>
        private double? m_dBloodPressureHigh;
        [DataMember]
        public double? dBloodPressureHigh
        {
            get { return m_dBloodPressureHigh; }
            set { m_dBloodPressureHigh = value; }
        }

        private double? m_dBloodPressureLow;
        [DataMember]
        public double? dBloodPressureLow
        {
            get { return m_dBloodPressureLow; }
            set { m_dBloodPressureLow = value; }
        }

        private double? m_dCVP;
        [DataMember]
        public double? dCVP
        {
            get { return m_dCVP; }
            set { m_dCVP = value; }
        }

        private double? m_dSPO2;
        [DataMember]
        public double? dSPO2
        {
            get { return m_dSPO2; }
            set { m_dSPO2 = value; }
        }

        private string m_strConscious;
        [DataMember]
        public string strConscious
        {
            get { return m_strConscious; }
            set { m_strConscious = value; }
        }

        /// <summary>
        /// Left and right pupil sizes are numbers, while the matching photoreaction values below
        /// are strings. Each side is set on its own, and either may be null.
        /// </summary>
        private double? m_dPupilSizeLeft;
        [DataMember]
        public double? dPupilSizeLeft
        {
            get { return m_dPupilSizeLeft; }
            set { m_dPupilSizeLeft = value; }
        }

        private double? m_dPupilSizeRight;
        [DataMember]
        public double? dPupilSizeRight
        {
            get { return m_dPupilSizeRight; }
            set { m_dPupilSizeRight = value; }
        }

        private string m_strPupilPhotoreactionLeft;
        [DataMember]
        public string strPupilPhotoreactionLeft
        {
            get { return m_strPupilPhotoreactionLeft; }
            set { m_strPupilPhotoreactionLeft = value; }
        }

        private string m_strPupilPhotoreactionRight;
        [DataMember]
        public string strPupilPhotoreactionRight
        {
            get { return m_strPupilPhotoreactionRight; }
            set { m_strPupilPhotoreactionRight = value; }
        }


        /// <summary>
        /// Name, route and dose of an intake item. The cumulative amount dInputFluidOrFoodCumulant
        /// is a separate member that nothing in this class computes from dDosage, so whoever fills
        /// the entry supplies it.
        /// </summary>
        private string m_strInputFluidOrFoodName;
        [DataMember]
        public string strInputFluidOrFoodName
        {
            get { return m_strInputFluidOrFoodName; }
            set { m_strInputFluidOrFoodName = value; }
        }

        private string m_strAdministration;
        [DataMember]
        public string strAdministration
        {
            get { return m_strAdministration; }
            set { m_strAdministration = value; }
        }

        private double? m_dDosage;
        [DataMember]
        public double? dDosage
        {
            get { return m_dDosage; }
            set { m_dDosage = value; }
        }

        private double? m_dInputFluidOrFoodCumulant;
        [DataMember]
        public double? dInputFluidOrFoodCumulant
        {
            get { return m_dInputFluidOrFoodCumulant; }
            set { m_dInputFluidOrFoodCumulant = value; }
        }

        /// <summary>
        /// Output follows the same pattern as intake: dTranspirationAmount is the single amount and
        /// dTranspirationCumulant a separately supplied total. For example, amounts of 100 and 150
        /// only show 250 here if the caller stores 250.
        /// </summary>
        private string m_strTranspirationName;
        [DataMember]
        public string strTranspirationName
        {
            get { return m_strTranspirationName; }
            set { m_strTranspirationName = value; }
        }

        private string m_strTranspirationColor;
        [DataMember]
        public string strTranspirationColor
        {
            get { return m_strTranspirationColor; }
            set { m_strTranspirationColor = value; }
        }

        private double? m_dTranspirationAmount;
        [DataMember]
        public double? dTranspirationAmount
        {
            get { return m_dTranspirationAmount; }
            set { m_dTranspirationAmount = value; }
        }

        private double? m_dTranspirationCumulant;
        [DataMember]
        public double? dTranspirationCumulant
        {
            get { return m_dTranspirationCumulant; }
            set { m_dTranspirationCumulant = value; }
        }

        private double? m_dOxygen;
        [DataMember]
        public double? dOxygen
        {
            get { return m_dOxygen; }
            set { m_dOxygen = value; }
        }

        private string m_strTreatment;
        [DataMember]
        public string strTreatment
        {
            get { return m_strTreatment; }
            set { m_strTreatment = value; }
        }

        /// <summary>
        /// Two user fields held as plain strings. The class does not check that they refer to the
        /// same user.
        /// </summary>
        private string m_strDBUser;
        [DataMember]
        public string strDBUser
        {
            get { return m_strDBUser; }
            set { m_strDBUser = value; }
        }

        private string m_strUserName;
        [DataMember]
        public string strUserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }

        /// <summary>
        /// The order number and sub-order number form a pair, but either may be null on its own.
        /// </summary>
        private int? m_nOrderNO;
        [DataMember]
        public int? nOrderNO
        {
            get { return m_nOrderNO; }
            set { m_nOrderNO = value; }
        }

        private int? m_nSubOrderNO;
        [DataMember]
        public int? nSubOrderNO
        {
            get { return m_nSubOrderNO; }
            set { m_nSubOrderNO = value; }
        }
    }

    /// <summary>
    /// Because of the CollectionDataContract attribute, the serializer writes this type as a
    /// sequence of IHDCriticalNurseRecord items rather than as an object with members. It adds
    /// nothing to its IHDList base.
    /// </summary>
    [CollectionDataContract]
    public class IHDCriticalNurseRecordSheetList : IHDList<IHDCriticalNurseRecord>
    {

    }
}

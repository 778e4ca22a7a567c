/*
 * Holds one entry of a special nursing record for data-contract transfer: the patient and visit,
 * record and sign times, and the order with its dose, units and route. It also keeps the remaining
 * and actual dose, infusion and output volumes, temperature, pulse, respiration, blood pressure,
 * the strSAO2 text, notes and the recorder. Every property passes straight through to its private
 * field with no validation or derived value, so the object is only as consistent as whoever fills
 * it. Numbers, times and the status char are Nullable, so an unset reading stays null and is not
 * confused with 0.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace TALLEREN.DataModel
{
    /// <summary>
    /// 特护记录单
    /// </summary>
    [DataContract]
    public class IHDSpecialNurseRecord : IHDBaseInfo
    {
        /// <summary>
        /// Empty constructor that sets nothing, so an instance made by new or by data-contract
        /// deserialization starts with every field null.
        /// </summary>
        public IHDSpecialNurseRecord()
        {
        }

        #region 字段名
        /// <summary>
        /// Nullable char, so null is a separate state from any status letter, and a check for one
        /// letter alone treats null as not matching.
        /// </summary>
        private Nullable<Char> m_chStatus;
        /// <summary>
        /// 此项记录状态  Character Y表示删除
        /// </summary>
        [DataMember]
        public Nullable<Char> chStatus
        {
            get { return m_chStatus; }
            set { m_chStatus = value; }

        }
        private Nullable<DateTime> m_dtSignTime;
        /// <summary>
        /// 签名时间  DateTime 
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtSignTime
        {
            get { return m_dtSignTime; }
            set { m_dtSignTime = value; }

        }
        private Nullable<DateTime> m_dtOtherTime;
        /// <summary>
        /// 非记录者签名时间  DateTime 
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtOtherTime
        {
            get { return m_dtOtherTime; }
            set { m_dtOtherTime = value; }

        }
        private string m_strOtherUser;
        /// <summary>
        /// 病历中记录的签名者  VARCHAR 
        /// </summary>
        [DataMember]
        public string strOtherUser
        {
            get { return m_strOtherUser; }
            set { m_strOtherUser = value; }

        }
        private string m_strDBUser;
        /// <summary>
        /// 数据库记录的操作者  VARCHAR 
        /// </summary>
        [DataMember]
        public string strDBUser
        {
            get { return m_strDBUser; }
            set { m_strDBUser = value; }

        }
        /// <summary>
        /// A nullable int with no range check; which values are used is decided outside this class.
        /// </summary>
        private Nullable<Int32> m_nPrintFlag;
        /// <summary>
        /// 打印标记  int 
        /// </summary>
        [DataMember]
        public Nullable<Int32> nPrintFlag
        {
            get { return m_nPrintFlag; }
            set { m_nPrintFlag = value; }

        }
        /// <summary>
        /// 64-bit, so serial numbers above Int32.MaxValue (2,147,483,647) fit here but would
        /// overflow nVisitId or nOrderNo.
        /// </summary>
        private Nullable<Int64> m_lSerialNo;
        /// <summary>
        /// 记录序列号  int 
        /// </summary>
        [DataMember]
        public Nullable<Int64> lSerialNo
        {
            get { return m_lSerialNo; }
            set { m_lSerialNo = value; }

        }
        /// <summary>
        /// strPatientId and nVisitId are what tie this entry to a patient visit, and the class
        /// requires neither of them.
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// 病历号  VARCHAR 
        /// </summary>
        [DataMember]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }

        }
        private Nullable<Int32> m_nVisitId;
        /// <summary>
        /// 标识号  int 
        /// </summary>
        [DataMember]
        public Nullable<Int32> nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }

        }
        /// <summary>
        /// dtRecordTime, dtSignTime and dtOtherTime are independent; none is set from or checked
        /// against another.
        /// </summary>
        private Nullable<DateTime> m_dtRecordTime;
        /// <summary>
        /// 记录时间  DateTime 
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtRecordTime
        {
            get { return m_dtRecordTime; }
            set { m_dtRecordTime = value; }

        }
        /// <summary>
        /// The order text, dose, units and route are separate values. Changing dDosage leaves
        /// strDosageUnits and strAdministration as they were, so keep them consistent when editing.
        /// </summary>
        private string m_strOrderText;
        /// <summary>
        /// 医嘱信息  VARCHAR 
        /// </summary>
        [DataMember]
        public string strOrderText
        {
            get { return m_strOrderText; }
            set { m_strOrderText = value; }

        }
        /// <summary>
        /// Double cannot hold most decimal fractions exactly (0.1 is stored as
        /// 0.1000000000000000055...), so a DECIMAL value carried in this field may show tiny
        /// rounding differences when compared or summed.
        /// </summary>
        private Nullable<Double> m_dDosage;
        /// <summary>
        /// 医嘱剂量  DECIMAL 
        /// </summary>
        [DataMember]
        public Nullable<Double> dDosage
        {
            get { return m_dDosage; }
            set { m_dDosage = value; }

        }
        private string m_strDosageUnits;
        /// <summary>
        /// 用药单位  VARCHAR 
        /// </summary>
        [DataMember]
        public string strDosageUnits
        {
            get { return m_strDosageUnits; }
            set { m_strDosageUnits = value; }

        }
        private string m_strAdministration;
        /// <summary>
        /// 用药途径  VARCHAR 
        /// </summary>
        [DataMember]
        public string strAdministration
        {
            get { return m_strAdministration; }
            set { m_strAdministration = value; }

        }
        /// <summary>
        /// nOrderNo and nOrderSubNo are separate nullable ints; either may be null, and nothing
        /// here combines them.
        /// </summary>
        private Nullable<Int32> m_nOrderNo;
        /// <summary>
        /// 医嘱号  int 
        /// </summary>
        [DataMember]
        public Nullable<Int32> nOrderNo
        {
            get { return m_nOrderNo; }
            set { m_nOrderNo = value; }

        }
        private Nullable<Int32> m_nOrderSubNo;
        /// <summary>
        /// 医嘱附号  INTEGER 
        /// </summary>
        [DataMember]
        public Nullable<Int32> nOrderSubNo
        {
            get { return m_nOrderSubNo; }
            set { m_nOrderSubNo = value; }

        }
        /// <summary>
        /// dReserveDosage and dActualDosage are stored as given, and nothing computes one from
        /// dDosage or from the other. For example, 50 ordered and 30 given does not set 20
        /// remaining.
        /// </summary>
        private Nullable<Double> m_dReserveDosage;
        /// <summary>
        /// 剩余药量    double
        /// </summary>
        [DataMember]
        public Nullable<Double> dReserveDosage
        {
            get { return m_dReserveDosage; }
            set { m_dReserveDosage = value; }

        }
        private Nullable<Double> m_dActualDosage;
        /// <summary>
        /// 实际给药量  double 
        /// </summary>
        [DataMember]
        public Nullable<Double> dActualDosage
        {
            get { return m_dActualDosage; }
            set { m_dActualDosage = value; }

        }
        private string m_strVolumeName;
        /// <summary>
        /// 输液名称  VARCHAR 
        /// </summary>
        [DataMember]
        public string strVolumeName
        {
            get { return m_strVolumeName; }
            set { m_strVolumeName = value; }

        }
        private Nullable<Double> m_dVolumeNuit;
        /// <summary>
        /// 出入量单位ml  DECIMAL 
        /// </summary>
        [DataMember]
        public Nullable<Double> dVolumeNuit
        {
            get { return m_dVolumeNuit; }
            set { m_dVolumeNuit = value; }

        }
        /// <summary>
        /// Both dUrine and dDefecation are Double, so fractional values such as 150.5 are stored as
        /// given.
        /// </summary>
        private Nullable<Double> m_dUrine;
        /// <summary>
        /// 尿量  int 
        /// </summary>
        [DataMember]
        public Nullable<Double> dUrine
        {
            get { return m_dUrine; }
            set { m_dUrine = value; }

        }
        private Nullable<Double> m_dDefecation;
        /// <summary>
        /// 粪便数  int 
        /// </summary>
        [DataMember]
        public Nullable<Double> dDefecation
        {
            get { return m_dDefecation; }
            set { m_dDefecation = value; }

        }
        /// <summary>
        /// A nullable int kept apart from dTempratureValue; the temperature value is not adjusted
        /// for this type anywhere in this class and is stored exactly as given.
        /// </summary>
        private Nullable<Int32> m_nTempratureType;
        /// <summary>
        /// 体温类型  int 
        /// </summary>
        [DataMember]
        public Nullable<Int32> nTempratureType
        {
            get { return m_nTempratureType; }
            set { m_nTempratureType = value; }

        }
        private Nullable<Double> m_dTempratureValue;
        /// <summary>
        /// 体温度数  DECIMAL 
        /// </summary>
        [DataMember]
        public Nullable<Double> dTempratureValue
        {
            get { return m_dTempratureValue; }
            set { m_dTempratureValue = value; }

        }
        /// <summary>
        /// Pulse and respiration are strings, so non-numeric entries are accepted, and numeric
        /// comparison needs parsing by the reader.
        /// </summary>
        private string m_strPulse;
        /// <summary>
        /// 脉博  VARCHAR 
        /// </summary>
        [DataMember]
        public string strPulse
        {
            get { return m_strPulse; }
            set { m_strPulse = value; }

        }
        private string m_strRespire;
        /// <summary>
        /// 呼务吸  VARCHAR 
        /// </summary>
        [DataMember]
        public string strRespire
        {
            get { return m_strRespire; }
            set { m_strRespire = value; }

        }
        /// <summary>
        /// Systolic and diastolic values are two separate strings, such as "120" and "80"; no check
        /// keeps the first above the second or joins them.
        /// </summary>
        private string m_strBloodPressure1;
        /// <summary>
        /// 收缩压  VARCHAR 
        /// </summary>
        [DataMember]
        public string strBloodPressure1
        {
            get { return m_strBloodPressure1; }
            set { m_strBloodPressure1 = value; }

        }
        private string m_strBloodPressure2;
        /// <summary>
        /// 舒张压  VARCHAR 
        /// </summary>
        [DataMember]
        public string strBloodPressure2
        {
            get { return m_strBloodPressure2; }
            set { m_strBloodPressure2 = value; }

        }
        /// <summary>
        /// Free text with no length check, though the comment names a VARCHAR column.
        /// </summary>
        private string m_strIllnessTreatment;
        /// <summary>
        /// 病情及注事 VARCHAR 
        /// </summary>
        [DataMember]
        public string strIllnessTreatment
        {
            get { return m_strIllnessTreatment; }
            set { m_strIllnessTreatment = value; }

        }
        /// <summary>
        /// strUserName is a separate string from strDBUser and strOtherUser, and nothing here keeps
        /// them in step.
        /// </summary>
        private string m_strUserName;
        /// <summary>
        /// 记录者的名字    VARCHAR
        /// </summary>
        [DataMember]
        public string strUserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }

        }
        /// <summary>
        /// Stored as text like the other vital signs, with no format or range check.
        /// </summary>
        private string m_strSAO2;
        /// <summary>
        /// super氧 VARCHAR 
        /// </summary>
        [DataMember]
        public string strSAO2
        {
            get { return m_strSAO2; }
            set { m_strSAO2 = value; }

        }
        #endregion

    }
}

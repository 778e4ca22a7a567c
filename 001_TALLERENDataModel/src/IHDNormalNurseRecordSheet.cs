/*
 * Defines one serializable nursing record sheet entry, plus a collection type for a list of
 * entries; that list type is what IHDNormalNurseRecord holds in clsListNormalNurseRecordSheet.
 * Each entry carries its patient and visit, a record time and text, signing details, fields for
 * another person and time, and numeric readings as double? values. Every property is a plain
 * get/set over a private field and is marked [DataMember], so null in any nullable member means no
 * value was supplied.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 常规护理记录数据
    /// </summary>
    [DataContract]
    public class IHDNormalNurseRecordSheet : IHDBaseInfo
    {
        private string m_strPatientId;
        /// <summary>
        /// Together with m_strPatientId this links the entry to a visit; nothing here checks it
        /// against the parent record's values.
        /// </summary>
        private int? m_nVisitId;
        private DateTime? m_dtRecordTime;
        private string m_strRecord;
        private string m_strUserName;
        /// <summary>
        /// Nullable 64-bit serial number; stays null until a value is assigned.
        /// </summary>
        private long? m_lSerialNo;
        private int? m_nPrintIndicator;
        /// <summary>
        /// Being char?, the status holds exactly one character or null; nothing in this class
        /// checks the value against the codes listed on the property.
        /// </summary>
        private char? m_chStatus;
        /// <summary>
        /// Signing time and the other-time and other-user fields below are independent members; the
        /// class does not enforce which group is filled for a given status.
        /// </summary>
        private DateTime? m_dtSignTime;
        private DateTime? m_dtOtherTime;
        private string m_strOtherUser;
        /// <summary>
        /// 录入人
        /// </summary>
        private string m_strDBUser;
        /// <summary>
        /// Readings are double? so an absent measurement stays null rather than 0; respiration is
        /// the one reading kept as a string.
        /// </summary>
        private double? m_dTemperature;
        private double? m_dPulse;
        private string m_strRespire;
        private double? m_dHeartRate;
        /// <summary>
        /// Blood pressure is split into two numbers here, while the parent record keeps it in one
        /// string; no conversion between the two forms exists in this class.
        /// </summary>
        private double? m_dBloodPressureHigh;
        private double? m_dBloodPressureLow;
        /// <summary>
        /// Two spare numeric values, each beside a spare string name; the class gives them no
        /// meaning and does not tie dDefault1 to strDefaultName1 or dDefault2 to strDefaultName2.
        /// </summary>
        private double? m_dDefault1;
        private double? m_dDefault2;
        private string m_strDefaultName1;
        private string m_strDefaultName2;

        /// <summary>
        /// 病人ID号
        /// </summary>
        [DataMember]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        /// <summary>
        /// 门诊输入为空，住院输入病人住院次数
        /// </summary>
        [DataMember]
        public int? nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }
        /// <summary>
        /// 记录时间
        /// </summary>
        [DataMember]
        public DateTime? dtRecordTime
        {
            get { return m_dtRecordTime; }
            set { m_dtRecordTime = value; }
        }
        /// <summary>
        /// 病情记录
        /// </summary>
        [DataMember]
        public string strRecord
        {
            get { return m_strRecord; }
            set { m_strRecord = value; }
        }
        /// <summary>
        /// 护士姓名
        /// </summary>
        [DataMember]
        public string strUserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }
        /// <summary>
        /// 序列号(关键标识)
        /// </summary>
        [DataMember]
        public long? lSerialNo
        {
            // Plain pass-through; the entry does not generate or check its own serial number.
            get { return m_lSerialNo; }
            set { m_lSerialNo = value; }
        }
        /// <summary>
        /// 打印状态
        /// </summary>
        [DataMember]
        public int? nPrintIndicator
        {
            get { return m_nPrintIndicator; }
            set { m_nPrintIndicator = value; }
        }
        /// <summary>
        /// 签名状态 N 普通记录 未签名；Y 普通记录 已签名；I 其他 检验（FY.累计出入量;JY.大便检验;TY.痰检验;XY.... 血糖检验;YY.尿检验;ZJY.... 血检验;）统一命名IYWW
        /// </summary>
        [DataMember]
        public char? chStatus
        {
            get { return m_chStatus; }
            set { m_chStatus = value; }
        }
        /// <summary>
        /// 签名时间 *普通记录使用 *Status=‘Y’
        /// </summary>
        [DataMember]
        public DateTime? dtSignTime
        {
            get { return m_dtSignTime; }
            set { m_dtSignTime = value; }
        }
        /// <summary>
        /// 检验类记录：检验时间
        /// </summary>
        [DataMember]
        public DateTime? dtOtherTime
        {
            get { return m_dtOtherTime; }
            set { m_dtOtherTime = value; }
        }
        /// <summary>
        /// 检验类记录：检验人
        /// </summary>
        [DataMember]
        public string strOtherUser
        {
            get { return m_strOtherUser; }
            set { m_strOtherUser = value; }
        }
        /// <summary>
        /// 录入人
        /// </summary>
        [DataMember]
        public string strDBUser
        {
            get { return m_strDBUser; }
            set { m_strDBUser = value; }
        }
        /// <summary>
        /// 体温
        /// </summary>
        [DataMember]
        public double? dTemperature
        {
            get { return m_dTemperature; }
            set { m_dTemperature = value; }
        }
        /// <summary>
        /// 脉搏
        /// </summary>
        [DataMember]
        public double? dPulse
        {
            get { return m_dPulse; }
            set { m_dPulse = value; }
        }
        /// <summary>
        /// 呼吸
        /// </summary>
        [DataMember]
        public string strRespire
        {
            get { return m_strRespire; }
            set { m_strRespire = value; }
        }
        /// <summary>
        /// 心率
        /// </summary>
        [DataMember]
        public double? dHeartRate
        {
            get { return m_dHeartRate; }
            set { m_dHeartRate = value; }
        }
        /// <summary>
        /// 收缩压
        /// </summary>
        [DataMember]
        public double? dBloodPressureHigh
        {
            get { return m_dBloodPressureHigh; }
            set { m_dBloodPressureHigh = value; }
        }
        /// <summary>
        /// 舒张压
        /// </summary>
        [DataMember]
        public double? dBloodPressureLow
        {
            get { return m_dBloodPressureLow; }
            set { m_dBloodPressureLow = value; }
        }
        /// <summary>
        /// 保留字段 Default1
        /// </summary>
        [DataMember]
        public double? dDefault1
        {
            get { return m_dDefault1; }
            set { m_dDefault1 = value; }
        }
        /// <summary>
        /// 保留字段 Default2
        /// </summary>
        [DataMember]
        public double? dDefault2
        {
            get { return m_dDefault2; }
            set { m_dDefault2 = value; }
        }
        /// <summary>
        /// 保留字段h1
        /// </summary>
        [DataMember]
        public string strDefaultName1
        {
            get { return m_strDefaultName1; }
            set { m_strDefaultName1 = value; }
        }
        /// <summary>
        /// 保留字段h2
        /// </summary>
        [DataMember]
        public string strDefaultName2
        {
            get { return m_strDefaultName2; }
            set { m_strDefaultName2 = value; }
        }
    }
    /// <summary>
    /// 常规护理记录数据
    /// </summary>
    [CollectionDataContract]
    public class IHDNormalNurseRecordSheetList : IHDList<IHDNormalNurseRecordSheet>
    {}
}

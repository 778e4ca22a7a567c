/*
 * Carries one plan entry of a critical-patient nursing record for data-contract serialization: the
 * patient and visit, record and sign times, diagnosis, condition summary, nursing diagnosis,
 * observation points, measures and the nurses involved. Every property passes straight through to
 * its private field with no validation, so the object keeps whatever a caller or serializer puts
 * in. Value-typed fields are Nullable, so an unset number, time or status stays null and is not
 * confused with 0, DateTime.MinValue or a status letter.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 危重病人护理记录计划单
    /// </summary>
    [DataContract]
    public class IHDIllPatientNurseRecordPlan : IHDBaseInfo
    {
        /// <summary>
        /// Empty constructor that sets nothing, so string and Nullable fields all begin as null;
        /// data-contract deserialization does not run it, which changes nothing here.
        /// </summary>
        public IHDIllPatientNurseRecordPlan()
        {
        }

        #region 字段名
        /// <summary>
        /// Stored as a nullable int with no range check; which values it may take is decided
        /// outside this class.
        /// </summary>
        private Nullable<Int32> m_nPrintIndicator;
        /// <summary>
        /// 打印标识  INTEGER 
        /// </summary>
        [DataMember]
        public Nullable<Int32> nPrintIndicator
        {
            get { return m_nPrintIndicator; }
            set { m_nPrintIndicator = value; }

        }
        /// <summary>
        /// A nullable char, so null (unset) is a separate state from every status letter, and a
        /// check for one letter alone treats null as not matching.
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
        /// <summary>
        /// dtSignTime and dtOtherTime are kept apart from dtRecordTime; none of the three is
        /// derived from or checked against another.
        /// </summary>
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
        /// <summary>
        /// strOtherUser and strDBUser are independent strings that may hold different names, and
        /// either may be null.
        /// </summary>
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
        /// A 64-bit serial number, unlike the 32-bit nVisitId, so it can go past Int32.MaxValue
        /// (2,147,483,647) without overflow.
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
        /// strPatientId and nVisitId together locate the patient and visit this plan belongs to,
        /// but the class requires neither of them.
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
        /// The free-text fields from here on have no length check in code, though their comments
        /// name VARCHAR columns.
        /// </summary>
        private string m_strDiagnoseOpsname;
        /// <summary>
        /// 诊断或手术名称  VARCHAR 
        /// </summary>
        [DataMember]
        public string strDiagnoseOpsname
        {
            get { return m_strDiagnoseOpsname; }
            set { m_strDiagnoseOpsname = value; }

        }
        private string m_strAbstractCondition;
        /// <summary>
        /// 病情摘要  VARCHAR 
        /// </summary>
        [DataMember]
        public string strAbstractCondition
        {
            get { return m_strAbstractCondition; }
            set { m_strAbstractCondition = value; }

        }
        private string m_strCareDiagnose;
        /// <summary>
        /// 护理诊断  VARCHAR 
        /// </summary>
        [DataMember]
        public string strCareDiagnose
        {
            get { return m_strCareDiagnose; }
            set { m_strCareDiagnose = value; }

        }
        private string m_strObservationsPoints;
        /// <summary>
        /// 观察要点  VARCHAR 
        /// </summary>
        [DataMember]
        public string strObservationsPoints
        {
            get { return m_strObservationsPoints; }
            set { m_strObservationsPoints = value; }

        }
        private string m_strCareMeasures;
        /// <summary>
        /// 护理措施  VARCHAR 
        /// </summary>
        [DataMember]
        public string strCareMeasures
        {
            get { return m_strCareMeasures; }
            set { m_strCareMeasures = value; }

        }
        /// <summary>
        /// strMakers, strChargeNurse and strHearNurse are plain strings with no link to
        /// strOtherUser or strDBUser.
        /// </summary>
        private string m_strMakers;
        /// <summary>
        /// 制定人  String 
        /// </summary>
        [DataMember]
        public string strMakers
        {
            get { return m_strMakers; }
            set { m_strMakers = value; }

        }
        private string m_strChargeNurse;
        /// <summary>
        ///负责护士  String
        /// </summary>
        [DataMember]
        public string strChargeNurse
        {
            get { return m_strChargeNurse; }
            set { m_strChargeNurse = value; }

        }
        private string m_strHearNurse;
        /// <summary>
        /// 责任班 String
        /// </summary>
        [DataMember]
        public string strHearNurse
        {
            get { return m_strHearNurse; }
            set { m_strHearNurse = value; }

        }


        #endregion


    }
}

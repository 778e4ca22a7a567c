/*
 * Carries one application record as a serializable data contract: six string values, three
 * nullable integers and five nullable enum values, each exposed through a get/set property that
 * only reads or assigns a private field, with no checks or side effects. Only the properties are
 * marked [DataMember], so they travel under their property names, and renaming one changes the
 * serialized form. No Order is given, so after any members declared on IHDBaseInfo they are
 * written in ordinal name order: eChargeItemType, eIPCharge, eOPCharge, eScheduleIdentify,
 * eSystemClass, nAppPort, nSerialNO, nTimeOut, then the str members, which differs from
 * declaration order.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// ATS消息注册表
    /// </summary>
    [DataContract]
    public class IHDAppInfo : IHDBaseInfo
    {
        #region Property

        /// <summary>
        /// Nullable, so a record whose serial number was never assigned serializes as nil rather
        /// than as 0.
        /// </summary>
        private Int32? m_nSerialNO;

        [DataMember]
        public Int32? nSerialNO
        {
            get { return m_nSerialNO; }
            set { m_nSerialNO = value; }
        }

        private String m_strAppID;

        [DataMember]
        public String strAppID
        {
            get { return m_strAppID; }
            set { m_strAppID = value; }
        }
        private String m_strAppName;

        [DataMember]
        public String strAppName
        {
            get { return m_strAppName; }
            set { m_strAppName = value; }
        }

        /// <summary>
        /// Kept as a plain string; nothing in this class parses or checks its format.
        /// </summary>
        private String m_strAppIP;

        [DataMember]
        public String strAppIP
        {
            get { return m_strAppIP; }
            set { m_strAppIP = value; }
        }

        private Int32? m_nAppPort;

        [DataMember]
        public Int32? nAppPort
        {
            get { return m_nAppPort; }
            set { m_nAppPort = value; }
        }

        private String m_strConfigName;

        [DataMember]
        public String strConfigName
        {
            get { return m_strConfigName; }
            set { m_strConfigName = value; }
        }

        private Int32? m_nTimeOut;

        [DataMember]
        public Int32? nTimeOut
        {
            get { return m_nTimeOut; }
            set { m_nTimeOut = value; }
        }

        private String m_strInnerMedia;

        [DataMember]
        public String strInnerMedia
        {
            get { return m_strInnerMedia; }
            set { m_strInnerMedia = value; }
        }

        private String m_strExternalMedia;

        [DataMember]
        public String strExternalMedia
        {
            get { return m_strExternalMedia; }
            set { m_strExternalMedia = value; }
        }

        /// <summary>
        /// Null means no value was set, which stays distinct from the enum's zero member; the same
        /// holds for the four enum properties below.
        /// </summary>
        private IHDEnumIPCharge? m_eIPCharge;

        [DataMember]
        public IHDEnumIPCharge? eIPCharge
        {
            get { return m_eIPCharge; }
            set { m_eIPCharge = value; }
        }

        private IHDEnumOPCharge? m_eOPCharge;

        [DataMember]
        public IHDEnumOPCharge? eOPCharge
        {
            get { return m_eOPCharge; }
            set { m_eOPCharge = value; }
        }

        private IHDEnumChargeItemType? m_eChargeItemType;

        [DataMember]
        public IHDEnumChargeItemType? eChargeItemType
        {
            get { return m_eChargeItemType; }
            set { m_eChargeItemType = value; }
        }

        private IHDEnumSystemClass? m_eSystemClass;

        [DataMember]
        public IHDEnumSystemClass? eSystemClass
        {
            get { return m_eSystemClass; }
            set { m_eSystemClass = value; }
        }

        private IHDEnumScheduleIdentify? m_eScheduleIdentify;

        [DataMember]
        public IHDEnumScheduleIdentify? eScheduleIdentify
        {
            get { return m_eScheduleIdentify; }
            set { m_eScheduleIdentify = value; }
        }

        #endregion

    }
}

/*
 * Holds one change record as a data contract: a nullable Int64 serial number, a nullable
 * IHDEnumMasterFilesChangeType, item class, code, name, spec and unit strings, a nullable Double
 * price, a memo and three nullable dates. Each property only assigns or returns its private field,
 * so nothing here checks that dtStartDate precedes dtStopDate or that dPrice is non-negative.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医嘱增加、修改、删除的对应方式
    /// </summary>
    [DataContract]
    public class IHDPriceListChangeInfo : IHDBaseInfo
    {
        #region Property

        private Int64? m_lSerialNo;

        [DataMember]
        public Int64? lSerialNo
        {
            get { return m_lSerialNo; }
            set { m_lSerialNo = value; }
        }

        /// <summary>
        /// Null means no change type was set, distinct from the enum's zero member.
        /// </summary>
        private IHDEnumMasterFilesChangeType? m_eChangeType;

        [DataMember]
        public IHDEnumMasterFilesChangeType? eChangeType
        {
            get { return m_eChangeType; }
            set { m_eChangeType = value; }
        }

        private String m_strItemClass;

        [DataMember]
        public String strItemClass
        {
            get { return m_strItemClass; }
            set { m_strItemClass = value; }
        }

        private String m_strItemCode;

        [DataMember]
        public String strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }

        private String m_strItemName;

        [DataMember]
        public String strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }

        private String m_strItemSpec;

        [DataMember]
        public String strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }

        private String m_strUnits;

        [DataMember]
        public String strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }

        /// <summary>
        /// Double is a binary floating-point type, so a decimal price such as 0.1 is stored only
        /// approximately; null means no price was given.
        /// </summary>
        private Double? m_dPrice;

        [DataMember]
        public Double? dPrice
        {
            get { return m_dPrice; }
            set { m_dPrice = value; }
        }

        private String m_strMemo;

        [DataMember]
        public String strMemo
        {
            get { return m_strMemo; }
            set { m_strMemo = value; }
        }

        /// <summary>
        /// The three dates are independent nullable values; in serialized order dPrice comes before
        /// dtEnterDate, dtStartDate and dtStopDate because uppercase 'P' sorts before lowercase 't'
        /// in ordinal comparison.
        /// </summary>
        private DateTime? m_dtStartDate;

        [DataMember]
        public DateTime? dtStartDate
        {
            get { return m_dtStartDate; }
            set { m_dtStartDate = value; }
        }

        private DateTime? m_dtStopDate;

        [DataMember]
        public DateTime? dtStopDate
        {
            get { return m_dtStopDate; }
            set { m_dtStopDate = value; }
        }

        private DateTime? m_dtEnterDate;

        [DataMember]
        public DateTime? dtEnterDate
        {
            get { return m_dtEnterDate; }
            set { m_dtEnterDate = value; }
        }

        #endregion

    }
}

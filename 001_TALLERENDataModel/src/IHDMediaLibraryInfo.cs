/*
 * Describes one stored media item for a patient visit: its type code and name, classification, the
 * application sheet it belongs to, search words, title, memo, source string and load date. Fields
 * are plain storage behind unvalidated properties. Every property is a required data member, so an
 * incoming message missing any element fails to deserialize, while nil values are allowed.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 媒体信息类
    /// </summary>
    [DataContract(Name = "IHDMediaLibraryInfo")]
    public class IHDMediaLibraryInfo : IHDBaseInfo
    {
        /// <summary>
        /// The serial number is a long?, wider than the int? serial used by IHDMediaType, so values
        /// above int.MaxValue (2,147,483,647) fit here but would not fit there.
        /// </summary>
        private long? m_nSerialNO;
        private string m_strPatientID;
        private int? m_nVisitID;
        /// <summary>
        /// A numeric type code of the same int? shape as IHDMediaType.nMediaCode; the name travels
        /// separately in m_strMediaName, and nothing here keeps the two consistent.
        /// </summary>
        private int? m_nMediaType;
        private string m_strMediaName;
        private string m_strClassType;
        private string m_strClassName;
        private string m_strApplySheetNO;
        private string m_strKeyWord;
        private string m_strTitle;
        private string m_strMemo;
        /// <summary>
        /// Stored as an ordinary string; the class neither parses nor checks it.
        /// </summary>
        private string m_strSrc;
        /// <summary>
        /// Nullable, so a record may arrive without a load date; a nil element deserializes to null
        /// rather than DateTime.MinValue.
        /// </summary>
        private DateTime? m_dtEnterDate;
        /// <summary>
        /// 序号
        /// </summary>
        [DataMember(IsRequired = true)]
        public long? nSerialNO
        {
            // Getters and setters pass values straight through, so setting null on a required
            // member still serializes, as a nil element.
            get { return m_nSerialNO; }
            set { m_nSerialNO = value; }
        }
        /// <summary>
        /// 患者编号
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 就诊号
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// 媒体类型
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? nMediaType
        {
            get { return m_nMediaType; }
            set { m_nMediaType = value; }
        }
        /// <summary>
        /// 媒体类型名称
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strMediaName
        {
            get { return m_strMediaName; }
            set { m_strMediaName = value; }
        }
        /// <summary>
        /// 分类类型
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strClassType
        {
            get { return m_strClassType; }
            set { m_strClassType = value; }
        }
        /// <summary>
        /// 分类名称
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strClassName
        {
            get { return m_strClassName; }
            set { m_strClassName = value; }
        }
        /// <summary>
        /// 申请单号
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strApplySheetNO
        {
            get { return m_strApplySheetNO; }
            set { m_strApplySheetNO = value; }
        }
        /// <summary>
        /// 关键词
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strKeyWord
        {
            get { return m_strKeyWord; }
            set { m_strKeyWord = value; }
        }
        /// <summary>
        /// 检查题目
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strTitle
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strMemo
        {
            get { return m_strMemo; }
            set { m_strMemo = value; }
        }
        /// <summary>
        /// 链接地址
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strSrc
        {
            get { return m_strSrc; }
            set { m_strSrc = value; }
        }
        /// <summary>
        /// 数据加载日期
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? dtEnterDate
        {
            get { return m_dtEnterDate; }
            set { m_dtEnterDate = value; }
        }
    }
}

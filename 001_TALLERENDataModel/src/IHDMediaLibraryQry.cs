/*
 * Carries the search fields for media lookups: patient, visit, media type, classification,
 * application sheet, keyword, title and memo. It mirrors IHDMediaLibraryInfo minus the serial
 * number, names, source and load date. Every member is required on the wire, so a caller must send
 * each element, though nullable and string ones may be nil.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 媒体查询类
    /// </summary>
    [DataContract(Name = "IHDMediaLibraryQry")]
    public class IHDMediaLibraryQry : IHDBaseInfo
    {
        private string m_strPatientID;
        /// <summary>
        /// Nullable ints let a query leave the visit or media type unset instead of sending 0.
        /// </summary>
        private int? m_nVisitID;
        private int? m_nMediaType;
        private string m_strClassType;
        private string m_strApplySheetNO;
        /// <summary>
        /// Keyword, title and memo are plain strings; this class only carries them and does no
        /// matching or trimming.
        /// </summary>
        private string m_strKeyWord;
        private string m_strTitle;
        private string m_strMemo;
        /// <summary>
        /// 患者编号
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strPatientID
        {
            // Properties store exactly what is assigned; empty strings and null stay distinct when
            // serialized.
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
        /// 分类类型
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strClassType
        {
            get { return m_strClassType; }
            set { m_strClassType = value; }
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
    }
}

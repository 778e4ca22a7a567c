/*
 * A dictionary entry for a media category: a serial number, display name, numeric code and input
 * code. All are required data members behind pass-through properties.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 媒体分类类别类
    /// </summary>
    [DataContract(Name = "IHDMediaType")]
    public class IHDMediaType : IHDBaseInfo
    {
        private int? m_nSerialNO;//序号
        private string m_strMediaName;//名称
        /// <summary>
        /// An int? code, the same type as the media type fields of IHDMediaLibraryInfo and
        /// IHDMediaLibraryQry, so values can be copied across without conversion.
        /// </summary>
        private int? m_nMediaCode;//代码
        /// <summary>
        /// A plain string; no format is enforced.
        /// </summary>
        private string m_strInputCode;//输入码

        /// <summary>
        /// 序号
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? nSerialNO
        {
            get { return m_nSerialNO; }
            set { m_nSerialNO = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strMediaName
        {
            get { return m_strMediaName; }
            set { m_strMediaName = value; }
        }
        /// <summary>
        /// 代码
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? nMediaCode
        {
            get { return m_nMediaCode; }
            set { m_nMediaCode = value; }
        }
        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }
}

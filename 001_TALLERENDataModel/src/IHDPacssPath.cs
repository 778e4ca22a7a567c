/*
 * Serializable row locating one stored image: series and instance numbers, SOP instance UID and
 * study UID, the directory and file name, and a volume code, with a collection type for lists of
 * rows.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 视图数据模型-PACS图像查询路径视图
    /// </summary>
    [DataContract]
    public class IHDPacssPath : IHDBaseInfo
    {
        string m_strSeriesNO;
        string m_strInstanceNO;
        string m_strSopInstanceUID;
        string m_strPathName;
        string m_strFileName;
        string m_strB1VolCode;
        string m_strStudyUID;
        [DataMember]
        public string strSeriesNO { get { return m_strSeriesNO; } set { m_strSeriesNO = value; } }
        [DataMember]
        public string strInstanceNO { get { return m_strInstanceNO; } set { m_strInstanceNO = value; } }
        [DataMember]
        public string strSopInstanceUID { get { return m_strSopInstanceUID; } set { m_strSopInstanceUID = value; } }
        /// <summary>
        /// Directory and file name are kept as separate strings; nothing here joins them, so the
        /// consumer must combine them into a full path.
        /// </summary>
        [DataMember]
        public string strPathName { get { return m_strPathName; } set { m_strPathName = value; } }
        [DataMember]
        public string strFileName { get { return m_strFileName; } set { m_strFileName = value; } }
        [DataMember]
        public string strB1VolCode { get { return m_strB1VolCode; } set { m_strB1VolCode = value; } }
        [DataMember]
        public string strStudyUID { get { return m_strStudyUID; } set { m_strStudyUID = value; } }
    }
    [CollectionDataContract]
    public class IHDPacssPathList:IHDList<IHDPacssPath> { }
}

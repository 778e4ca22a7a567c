/*
 * Holds a notice aimed at an application name and role class, with a title, content and
 * content-type tag, and gathers notices in IHDInformationList for serialization.
 */
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 公告信息类
    /// </summary>
    [DataContract]
    public class IHDInformation : IHDBaseInfo
    {
        private string m_strAppName;
        /// <summary>
        /// Both enum fields are nullable, so a notice received without a role class or content type
        /// keeps null here rather than the enum's zero value.
        /// </summary>
        private IHDEnumRoleClass? m_eRoleClass;
        private string m_strTitle;
        private string m_strContent;
        private IHDEnumContentType? m_eContentType;
        [DataMember]
        public string strAppName { get { return m_strAppName; } set { m_strAppName = value; } }
        [DataMember]
        public IHDEnumRoleClass? eRoleClass { get { return m_eRoleClass; } set { m_eRoleClass = value; } }
        [DataMember]
        public string strTitle { get { return m_strTitle; } set { m_strTitle = value; } }
        [DataMember]
        public string strContent { get { return m_strContent; } set { m_strContent = value; } }
        [DataMember]
        public IHDEnumContentType? eContentType { get { return m_eContentType; } set { m_eContentType = value; } }
    }
    /// <summary>
    /// 公告信息集合
    /// </summary>
    [CollectionDataContract]
    public class IHDInformationList : IHDList<IHDInformation>
    {
    }
}

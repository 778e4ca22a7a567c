/*
 * Models a department together with the ward groups under it. IHDGroupInfo names one group with
 * its ward, IHDGroupInfoList collects these groups, and IHDGroupDeptInfo holds a department code
 * and name plus that list. All values are plain strings passed through unchanged, and the code
 * does not check that a group's ward belongs to the department holding it.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// Each group carries its ward code and name alongside its own code and name, so the ward is
    /// available from the group record itself.
    /// </summary>
    [DataContract]
    public class IHDGroupInfo : IHDBaseInfo
    {
        private string m_strGroupCode;

        /// <summary>
        /// 组代码
        /// </summary>
        [DataMember]
        public string strGroupCode
        {
            get { return m_strGroupCode; }
            set { m_strGroupCode = value; }
        }

        private string m_strGroupName;

        /// <summary>
        /// 组名称
        /// </summary>
        [DataMember]
        public string strGroupName
        {
            get { return m_strGroupName; }
            set { m_strGroupName = value; }
        }

        private string m_strWardCode;

        /// <summary>
        /// 病区代码
        /// </summary>
        [DataMember]
        public string strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }

        private string m_strWardName;

        /// <summary>
        /// 病区名称
        /// </summary>
        [DataMember]
        public string strWardName
        {
            get { return m_strWardName; }
            set { m_strWardName = value; }
        }
    }

    [CollectionDataContract]
    public class IHDGroupInfoList : IHDList<IHDGroupInfo>
    { }

    [DataContract]
    public class IHDGroupDeptInfo : IHDBaseInfo
    {
        private string m_strDeptCode;

        /// <summary>
        /// 科室代码
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }

        private string m_strDeptName;

        /// <summary>
        /// 科室名称
        /// </summary>
        [DataMember]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }

        /// <summary>
        /// Starts empty only for objects made with new. A deserialized instance gets whatever was
        /// sent, possibly null, because the data contract serializer skips field initializers.
        /// </summary>
        private IHDGroupInfoList m_clsListGroupInfo = new IHDGroupInfoList();

        /// <summary>
        /// 科室病区组信息
        /// </summary>
        [DataMember]
        public IHDGroupInfoList clsListGroupInfo
        {
            get { return m_clsListGroupInfo; }
            set { m_clsListGroupInfo = value; }
        }
    }
}

/*
 * Describes one outpatient record template (its scope, type, department, owner and content) as a
 * data contract, and IHDOutpMRTempList carries several. Every property passes its value through
 * unchanged.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 门诊-模板信息业务类(包含两表:MR_TEMPLT, MR_DOCTORTEMPLT)
    /// </summary>
    [DataContract]
    public class IHDOutpMRTemp : IHDBaseInfo
    {
        /// <summary>
        /// Scope is a nullable int, not an enum, so values outside 0 to 2 are accepted, and null
        /// means no scope was given.
        /// </summary>
        private int? m_nScope;        
        /// <summary>
        /// 模版范围(0-医院级,1-科室级,2-医生级)
        /// </summary>
        [DataMember]
        public int? nScope
        {
            get { return m_nScope; }
            set { m_nScope = value; }
        }

        /// <summary>
        /// Type is a string, so the documented 1 or 0 is not enforced; any text passes.
        /// </summary>
        private string m_strType;
        /// <summary>
        /// 模版类型1或0
        /// </summary>
        [DataMember]
        public string strType
        {
            get { return m_strType; }
            set { m_strType = value; }
        }

        private string m_strDept;
        /// <summary>
        /// 处理部门
        /// </summary>
        [DataMember]
        public string strDept
        {
            get { return m_strDept; }
            set { m_strDept = value; }
        }

        /// <summary>
        /// Owner and department are plain strings; nothing here ties the owner to the scope level.
        /// </summary>
        private string m_strOwner;
        /// <summary>
        /// 所有者
        /// </summary>
        [DataMember]
        public string strOwner
        {
            get { return m_strOwner; }
            set { m_strOwner = value; }
        }

        /// <summary>
        /// Content is free text of any length; nothing here parses it.
        /// </summary>
        private string m_strContents;
        /// <summary>
        /// 模版内容
        /// </summary>
        [DataMember]
        public string strContents
        {
            get { return m_strContents; }
            set { m_strContents = value; }
        }
    }

    /// <summary>
    /// 门诊-模板信息业务序列化类
    /// </summary>
    [CollectionDataContract]
    public class IHDOutpMRTempList : IHDList<IHDOutpMRTemp>
    {
    }    
}

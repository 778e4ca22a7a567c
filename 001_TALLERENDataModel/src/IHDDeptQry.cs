/*
 * Holds an exam class code and an exam sub-class code as a serializable query object; both are
 * plain string pass-through properties, so null or empty values go through unchanged.
 */
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Only members marked DataMember are serialized, and each wire name defaults to the property
    /// name, so renaming a property changes the contract.
    /// </summary>
    [DataContract]
    public class IHDDeptQry : IHDBaseInfo
    {
        public IHDDeptQry() { }
        /// <summary>
        /// 目录类型代码
        /// </summary>
        [DataMember]
        public string strExamClass
        {
            get { return m_strExamClass; }
            set { m_strExamClass = value; }
        }
        /// <summary>
        /// 类型子代码
        /// </summary>
        [DataMember]
        public string strExamSubClass
        {
            get { return m_strExamSubClass; }
            set { m_strExamSubClass = value; }
        }
        /// <summary>
        /// 目录类型代码
        /// </summary>
        private string m_strExamClass;
        /// <summary>
        /// 类型子代码
        /// </summary>
        private string m_strExamSubClass;
    }
}

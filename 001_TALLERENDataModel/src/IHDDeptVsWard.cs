/*
 * Serializable row pairing a department code and name with a ward code and name, with a collection
 * type for returning several pairs.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 视图数据模型-科室与病区关系
    /// </summary>
    [DataContract]
    public class IHDDeptVsWard : IHDBaseInfo
    {
        /// <summary>
        /// The explicit null initializers match the default a string field already has, so an unset
        /// code or name serializes as null.
        /// </summary>
        string m_strDeptCode = null;
        string m_strDeptName = null;
        string m_strWardCode = null;
        string m_strWardName = null;

        [DataMember]
        public string DeptCode { get { return m_strDeptCode; } set { m_strDeptCode = value; } }
        [DataMember]
        public string DeptName { get { return m_strDeptName; } set { m_strDeptName = value; } }
        [DataMember]
        public string WardCode { get { return m_strWardCode; } set { m_strWardCode = value; } }
        [DataMember]
        public string WardName { get { return m_strWardName; } set { m_strWardName = value; } }
    }

    [CollectionDataContract]
    public class IHDDeptVsWardList : IHDList<IHDDeptVsWard> { }
}

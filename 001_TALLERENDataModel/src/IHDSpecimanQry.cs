/*
 * Carries a single department code as the criteria of a specimen query, serialized as a data
 * member through a pass-through property.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 查询病人标本检查时使用数据模型
    /// </summary>
    [DataContract]
    public class IHDSpecimanQry : IHDBaseInfo
    {
        /// <summary>
        /// DataContractSerializer does not call this constructor, so the code stays null until it
        /// is set or deserialized.
        /// </summary>
        public IHDSpecimanQry() {
           
        }

        /// <summary>
        /// 检查科室编码
        /// </summary>
       [DataMember]
       public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        /// <summary>
        /// 检查科室编码
        /// </summary>
        private string m_strDeptCode;

       
    }
}

/*
 * Carries a ward code and a drug code as the criteria of a drug-usage query, serialized as a data
 * contract through two string properties over private fields.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 查询病人药品使用数据模型
    /// </summary>
    [DataContract]
    public class IHDDrugInfoQry : IHDBaseInfo
    {
        /// <summary>
        /// DataContractSerializer does not call this constructor when it rebuilds an object from a
        /// message, so setup placed here would run only for objects created in code.
        /// </summary>
        public IHDDrugInfoQry() {
           
        }
        /// <summary>
        /// 病区代码
        /// </summary>
        [DataMember]
        public string strStorage
        {
            get { return m_strStorage; }
            set { m_strStorage = value; }
        }

        /// <summary>
        /// 药品编号
        /// </summary>
        [DataMember]
        public string strDrugCode
        {
            get { return m_strDrugCode; }
            set { m_strDrugCode = value; }
        }
        
        /// <summary>
        /// 病区代码
        /// </summary>
        private string m_strStorage;

        /// <summary>
        /// 药品编号
        /// </summary>
        private string m_strDrugCode;
      
    }
}

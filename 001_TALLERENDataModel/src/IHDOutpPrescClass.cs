/*
 * Describes one prescription class (its code, alias, name and a memo string) as a data contract,
 * and IHDOutpPrescClassList carries the full set. Every property passes its value through
 * unchanged, with no checks.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{    
    /// <summary>
    /// 门诊-处方类别业务类(包含两表:CLINIC_PRESCLASS, CLINIC_PRESCLASSSTD)
    /// </summary>
    [DataContract]
    public class IHDOutpPrescClass : IHDBaseInfo
    {
        /// <summary>
        /// The class code is a plain string; uniqueness among classes is not checked here.
        /// </summary>
        private string m_strPrescClass;
        /// <summary>
        /// 处方类别
        /// </summary>
        [DataMember]
        public string strPrescClass
        {
            get { return m_strPrescClass; }
            set { m_strPrescClass = value; }
        }

        /// <summary>
        /// Alias and name are stored independently, and either may be null.
        /// </summary>
        private string m_strPrescAlias;
        /// <summary>
        /// 处方别名
        /// </summary>
        [DataMember]
        public string strPrescAlias
        {
            get { return m_strPrescAlias; }
            set { m_strPrescAlias = value; }
        }

        private string m_strPrescName;
        /// <summary>
        /// 处方名称
        /// </summary>
        [DataMember]
        public string strPrescName
        {
            get { return m_strPrescName; }
            set { m_strPrescName = value; }
        }

        /// <summary>
        /// Serialized under the name strMemo; nothing in this class applies the prefix to any other
        /// field.
        /// </summary>
        private string m_strMemo;
        /// <summary>
        /// 前缀字符串
        /// </summary>
        [DataMember]
        public string strMemo
        {
            get { return m_strMemo; }
            set { m_strMemo = value; }
        }        
    }

    /// <summary>
    /// 门诊-处方类别业务序列化类
    /// </summary>
    [CollectionDataContract]
    public class IHDOutpPrescClassList : IHDList<IHDOutpPrescClass>
    {
    }    
}

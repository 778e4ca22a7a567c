/*
 * Represents one entry of the sex dictionary as a data contract: a serial number, a code, a name
 * and an input code. Each is serialized through a [DataMember] property that reads and writes its
 * private field.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 性别字典对象
    /// </summary>
    [DataContract]
    public class LANNEVELSex : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        private Nullable<int> m_nSerialNo;
        /// <summary>
        /// Code and name are separate strings, and nothing here keeps them consistent or unique
        /// across entries.
        /// </summary>
        private string m_strSexCode;
        private string m_strSexName;
        private string m_strInputCode;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 序列号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNo { get { return m_nSerialNo; } set { m_nSerialNo = value; } }
        /// <summary>
        /// 性别编码
        /// </summary>
        [DataMember]
        public string strSexCode { get { return m_strSexCode; } set { m_strSexCode = value; } }
        /// <summary>
        /// 性别名称
        /// </summary>
        [DataMember]
        public string strSexName { get { return m_strSexName; } set { m_strSexName = value; } }
        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode { get { return m_strInputCode; } set { m_strInputCode = value; } }

        #endregion
    }
}

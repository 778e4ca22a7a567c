/*
 * Describes one lab specimen type as a data contract: a serial number, a specimen code and name,
 * an input code and a department code. Each is a [DataMember] property over a private field with
 * no validation.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 化验样本类型对象
    /// </summary>
    [DataContract]
    public class LANNEVELSpeciman : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        private Nullable<int> m_nSerialNo;
        private string m_strSpecimanCode;
        private string m_strSpecimanName;
        private string m_strInputCode;
        /// <summary>
        /// The department code ties a specimen type to one department as a plain string. A null
        /// value is serialized as null, and nothing here checks that the code exists.
        /// </summary>
        private string m_strDeptCode;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 序列号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNo { get { return m_nSerialNo; } set { m_nSerialNo = value; } }
        /// <summary>
        /// 样本类型编码
        /// </summary>
        [DataMember]
        public string strSpecimanCode { get { return m_strSpecimanCode; } set { m_strSpecimanCode = value; } }
        /// <summary>
        /// 样本类型名称
        /// </summary>
        [DataMember]
        public string strSpecimanName { get { return m_strSpecimanName; } set { m_strSpecimanName = value; } }
        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode { get { return m_strInputCode; } set { m_strInputCode = value; } }
        /// <summary>
        /// 科室代码
        /// </summary>
        [DataMember]
        public string strDeptCode { get { return m_strDeptCode; } set { m_strDeptCode = value; } }

        #endregion
    }
}
